namespace VideoOS.Platform.SDK.Resources {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("VideoOS.Platform.SDK.Resources.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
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
        
        internal static string AlertGroups {
            get {
                return ResourceManager.GetString("AlertGroups", resourceCulture);
            }
        }
        
        internal static string AllAlerts {
            get {
                return ResourceManager.GetString("AllAlerts", resourceCulture);
            }
        }
        
        internal static string AllCameras {
            get {
                return ResourceManager.GetString("AllCameras", resourceCulture);
            }
        }
        
        internal static string AllEvents {
            get {
                return ResourceManager.GetString("AllEvents", resourceCulture);
            }
        }
        
        internal static string AllHardware {
            get {
                return ResourceManager.GetString("AllHardware", resourceCulture);
            }
        }
        
        internal static string AllInputs {
            get {
                return ResourceManager.GetString("AllInputs", resourceCulture);
            }
        }
        
        internal static string AllMatrix {
            get {
                return ResourceManager.GetString("AllMatrix", resourceCulture);
            }
        }
        
        internal static string AllMetadataDevices {
            get {
                return ResourceManager.GetString("AllMetadataDevices", resourceCulture);
            }
        }
        
        internal static string AllMicrophones {
            get {
                return ResourceManager.GetString("AllMicrophones", resourceCulture);
            }
        }
        
        internal static string AllOutputs {
            get {
                return ResourceManager.GetString("AllOutputs", resourceCulture);
            }
        }
        
        internal static string AllSpeakers {
            get {
                return ResourceManager.GetString("AllSpeakers", resourceCulture);
            }
        }
        
        internal static string AllTransactionSources {
            get {
                return ResourceManager.GetString("AllTransactionSources", resourceCulture);
            }
        }
        
        internal static string CameraGroups {
            get {
                return ResourceManager.GetString("CameraGroups", resourceCulture);
            }
        }
        
        internal static string EdgeDevice {
            get {
                return ResourceManager.GetString("EdgeDevice", resourceCulture);
            }
        }
        
        internal static string EventGroups {
            get {
                return ResourceManager.GetString("EventGroups", resourceCulture);
            }
        }
        
        internal static string GenericEvents {
            get {
                return ResourceManager.GetString("GenericEvents", resourceCulture);
            }
        }
        
        internal static string InputGroups {
            get {
                return ResourceManager.GetString("InputGroups", resourceCulture);
            }
        }
        
        internal static string MetadataDeviceGroups {
            get {
                return ResourceManager.GetString("MetadataDeviceGroups", resourceCulture);
            }
        }
        
        internal static string MicrophoneGroups {
            get {
                return ResourceManager.GetString("MicrophoneGroups", resourceCulture);
            }
        }
        
        internal static string OutputGroups {
            get {
                return ResourceManager.GetString("OutputGroups", resourceCulture);
            }
        }
        
        internal static string SpeakerGroups {
            get {
                return ResourceManager.GetString("SpeakerGroups", resourceCulture);
            }
        }
    }
}
