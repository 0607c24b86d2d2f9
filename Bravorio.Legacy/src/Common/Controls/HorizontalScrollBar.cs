/*
 * Keeps a ScaleHelper in step with the integer scroll bar and exposes the helper's double range,
 * value, SquarePart and LogMode as designer-visible properties. Integer changes to maximum,
 * minimum, value or ValueChanged push the bar's state into the helper. The helper's
 * OriginalChanged moves the bar's Value, and PictureChanged raises ValueChanged. Each handler
 * re-invokes itself on the control's thread when called from another one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace Bravorio.Legacy.Common.Controls
{
  public class HorizontalScrollBar : DevExpress.XtraEditors.HScrollBar
  {
    #region Members
    private ScaleHelper mScaleHelper;
    #endregion
    #region Constructors
    public HorizontalScrollBar()
    {
      mScaleHelper = new ScaleHelper();
			this.ValueChanged += new System.EventHandler(ScrollBar_ValueChanged);
      mScaleHelper.OriginalChanged += mScaleHelper_OriginalChanged;
      mScaleHelper.PictureChanged += mScaleHelper_PictureChanged;
      // Seeds the helper with the bar's initial range and position.
      UpdateOriginalValues();
    }
    #endregion
    #region Event handling
    void mScaleHelper_PictureChanged(object sender, EventArgs e)
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new EventHandler(mScaleHelper_PictureChanged), sender, e);
      }
      else
      {
        // Raises ValueChanged without an integer change, which also resyncs the helper through
        // ScrollBar_ValueChanged.
        OnValueChanged(e);
      }
    }

    void mScaleHelper_OriginalChanged(object sender, EventArgs e)
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new EventHandler(mScaleHelper_OriginalChanged), sender, e);
      }
      else
      {
        // Casting truncates the helper's value toward zero.
        base.Value = (int)mScaleHelper.OriginalValue;
      }

    }

    private void ScrollBar_ValueChanged(object sender, EventArgs e)
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new EventHandler(ScrollBar_ValueChanged), sender, e);
      }
      else
      {
        UpdateOriginalValues();
      }
    }
    private void UpdateOriginalValues()
    {
      // Passes the highest value the thumb can reach rather than Maximum. For example, Maximum 100
      // with LargeChange 10 gives 91.
      mScaleHelper.OriginalMaximum = Maximum - LargeChange  + 1;
      mScaleHelper.OriginalMinimum = Minimum;
      mScaleHelper.OriginalValue = Value;
    }
    #endregion
    #region class implementation
    /// <summary>
    /// Unhooks both directions so the helper no longer calls into a disposed bar. The null check
    /// lets Dispose run more than once.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
				this.ValueChanged -= new System.EventHandler(ScrollBar_ValueChanged);
				if (mScaleHelper != null)
				{
					mScaleHelper.OriginalChanged -= mScaleHelper_OriginalChanged;
					mScaleHelper.PictureChanged -= mScaleHelper_PictureChanged;
					mScaleHelper = null;
				}
      }
      base.Dispose(disposing);
    }

    protected override int MaximumCore
    {
      get
      {
        return base.MaximumCore;
      }
      set
      {
        // Only a real change resyncs the helper; the same guard is used for the minimum and the
        // value.
        if (base.MaximumCore != value)
        {
          base.MaximumCore = value;
          UpdateOriginalValues();
        }
      }
    }

    protected override int MinimumCore
    {
      get
      {
        return base.MinimumCore;
      }
      set
      {
        if (base.MinimumCore != value)
        {
          base.MinimumCore = value;
          UpdateOriginalValues();
        }
      }
    }

    protected override int ValueCore
    {
      get
      {
        return base.ValueCore;
      }
      set
      {
        if (base.ValueCore != value)
        {
          base.ValueCore = value;
          UpdateOriginalValues();
        }
      }
    }

    /// <summary>
    /// The double-valued properties read and write the helper directly and keep no copy here.
    /// </summary>
    [Browsable(true)]
    public double DoubleMaximum
    {
      get
      {
        return mScaleHelper.PictureMaximum;
      }
      set
      {
        mScaleHelper.PictureMaximum = value;
      }
    }

    [Browsable(true)]
    public double DoubleMinimum
    {
      get
      {
        return mScaleHelper.PictureMinimum;
      }
      set 
      {
        mScaleHelper.PictureMinimum = value;
      }
    }

    [Browsable(true)]
    public double DoubleValue
    {
      get
      {
        return mScaleHelper.PictureValue;
      }
      set
      {
        mScaleHelper.PictureValue = value;
      }
    }

    [Browsable(true)]
    public double SquarePart
    {
      get
      {
        return mScaleHelper.SquarePart;
      }
      set
      {
        mScaleHelper.SquarePart = value;
      }
    }

    [Browsable(true)]
    public bool LogMode
    {
      get
      {
        return mScaleHelper.LogMode;
      }
      set
      {
        mScaleHelper.LogMode = value;
      }
    }
    #endregion
  }
}
