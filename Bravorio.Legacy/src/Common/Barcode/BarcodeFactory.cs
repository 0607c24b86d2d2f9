/*
 * Picks a barcode type from the type name stored in the second entry of a row and builds it from
 * the dictionary, and for some types the target container. The fifth and fourth entries go to
 * every constructor, and the whole row is then applied to the new barcode.
 */
using System;
using Bravorio.Legacy.Common.Dictionary;
using Bravorio.Legacy.Common.Target;

namespace Bravorio.Legacy.Common.Barcode
{
  public class BarcodeFactory
  {

    #region Instance
    private static BarcodeFactory instance;

    private BarcodeFactory()
    {
    }


    /// <summary>
    /// Builds the single factory on first read and returns that same one afterwards.
    /// </summary>
    public static BarcodeFactory Instance
    {
      get
      {
        if (instance == null)
        {
          instance = new BarcodeFactory();
        }
        return instance;
      }
    }

    #endregion

    public Barcode CreateBarcode(Dictionary7 dictionary, Target7Container targetContainer, System.Collections.ArrayList values)
    {
        Barcode bcode = null;

        // values[1] must be a string, and a name matches only when it appears after the first
        // character; the first matching branch wins.
        if (((string)values[1]).IndexOf("BarcodeSimple") > 0)
        {
            // Prefixing "" makes each value a string, with null becoming empty.
            bcode = new BarcodeSimple(dictionary, "" + values[4], "" + values[3]);
        }
        else if (((string)values[1]).IndexOf("BarcodeFree") > 0)
        {
            bcode = new BarcodeFreeSeries(dictionary, targetContainer, "" + values[4], "" + values[3]);
        }
        else if (((string)values[1]).IndexOf("BarcodePractice") > 0)
        {
            bcode = new BarcodePractice(dictionary, "" + values[4], "" + values[3]);
        }
        else if (((string)values[1]).IndexOf("BarcodeCustomer") > 0)
        {
            // Customer barcodes also read values[9], so the row needs at least ten entries.
            bcode = new BarcodeCustomer(dictionary, targetContainer, "" + values[4], "" + values[3], "" + values[9]);
        }
        else if (((string)values[1]).IndexOf("BarcodeFirer") > 0)
        {
            bcode = new BarcodeFirer(dictionary, "" + values[4], "" + values[3]);
        }
        else
        {
            bcode = new Barcode(dictionary, "" + values[4], "" + values[3]);
        }


        bcode.SetValues(values);
        return bcode;

      
    }


  }
}
