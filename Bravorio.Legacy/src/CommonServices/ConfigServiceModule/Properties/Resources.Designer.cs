namespace Bravorio.Legacy.CommonServices.ConfigServiceModule.Properties {
    /// <summary>
    ///   Een sterk getypte resourceklasse, bijvoorbeeld voor het zoeken naar gelokaliseerde tekenreeksen enzovoort.
    /// </summary>
    // Deze klasse is automatisch gegenereerd door een klasse, zoals StronglyTypedResourceBuilder,
    // vanuit een bestand .ResX of opnieuw via Visual Studio opstellen.
    // Ga als u een lid wilt toevoegen of verwijderen naar het .ResX-bestand en voer vervolgens ResGen
    // opnieuw met de optie /str des gewenst uit,
    // of u kunt uw VS-project opnieuw opstellen.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retourneert de in cache opgeslagen ResourceManager-instantie die deze klasse gebruikt.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Bravorio.Legacy.Common.CommonServices.ConfigServiceModule.Properties.Resources" +
                            "", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overschrijft de CurrentUICulture-eigenschap van de huidige thread voor alle
        ///   resourcezoekopdrachten met behulp van deze sterk getypte resourceklasse.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Settings lijkt.
        /// </summary>
        public static string Caption_Settings {
            get {
                return ResourceManager.GetString("Caption_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die General settings... lijkt.
        /// </summary>
        public static string MainMenuEntries_GeneralSettings_Caption {
            get {
                return ResourceManager.GetString("MainMenuEntries_GeneralSettings_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap MainMenuEntries_GeneralSettings_Image {
            get {
                object obj = ResourceManager.GetObject("MainMenuEntries_GeneralSettings_Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
