namespace SelroTro.Raporty.Properties {
    /// <summary>
    ///   Klasa zasobów wymagających określenia typu do wyszukiwania lokalizowanych ciągów itp.
    /// </summary>
    // Ta klasa została wygenerowana automatycznie przez klasę StronglyTypedResourceBuilder
    // za pomocą narzędzia takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć element, należy edytować plik .ResX, a następnie ponownie uruchomić narzędzie ResGen
    // z opcją /str lub ponownie utworzyć projekt programu Visual Studio.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class StringResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringResources() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie klasy ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SelroTro.Raporty.Properties.StringResources", typeof(StringResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przesłania bieżącą właściwość CurrentUICulture bieżącego wątku dla wszystkich
        ///   przypadków przeszukiwania zasobów za pomocą tej silnie typowanej klasy zasobów.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brak wybranych kolumn w raporcie.
        /// </summary>
        internal static string BrakWybranychKolumnRaportu {
            get {
                return ResourceManager.GetString("BrakWybranychKolumnRaportu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bieżąca chwila.
        /// </summary>
        internal static string MomentStanuMagazynowegoBiezacaChwila {
            get {
                return ResourceManager.GetString("MomentStanuMagazynowegoBiezacaChwila", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Początek dnia.
        /// </summary>
        internal static string MomentStanuMagazynowegoPoczatekDnia {
            get {
                return ResourceManager.GetString("MomentStanuMagazynowegoPoczatekDnia", resourceCulture);
            }
        }

        internal static string UnexpectedError
        {
            get
            {
                return ResourceManager.GetString("UnexpectedError", resourceCulture);
            }
        }

        internal static string UnexpectedErrorHasOccured
        {
            get
            {
                return ResourceManager.GetString("UnexpectedErrorHasOccured", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Uwaga.
        /// </summary>
        internal static string Uwaga {
            get {
                return ResourceManager.GetString("Uwaga", resourceCulture);
            }
        }
    }
}
