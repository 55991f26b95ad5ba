namespace CyleNo.Client.Integration.StringResources {
    /// <summary>
    ///   A strongly-typed resource class for the strings of the login (Resources.resx).
    /// </summary>
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("CyleNo.Client.Integration.StringResources.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture for lookups through this class.
        /// </summary>
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string CreateAccount {
            get {
                return ResourceManager.GetString("CreateAccount", resourceCulture);
            }
        }

        public static string ForgotPassword {
            get {
                return ResourceManager.GetString("ForgotPassword", resourceCulture);
            }
        }

        public static string SavePassword {
            get {
                return ResourceManager.GetString("SavePassword", resourceCulture);
            }
        }

        public static string RememberMe {
            get {
                return ResourceManager.GetString("RememberMe", resourceCulture);
            }
        }

        public static string RememberMeDormerio {
            get {
                return ResourceManager.GetString("RememberMeDormerio", resourceCulture);
            }
        }

        public static string Login {
            get {
                return ResourceManager.GetString("Login", resourceCulture);
            }
        }

        public static string CancelLogin {
            get {
                return ResourceManager.GetString("CancelLogin", resourceCulture);
            }
        }

        public static string EmptyEMail {
            get {
                return ResourceManager.GetString("EmptyEMail", resourceCulture);
            }
        }

        public static string EmptyPassword {
            get {
                return ResourceManager.GetString("EmptyPassword", resourceCulture);
            }
        }

        public static string LoginAccountMessage {
            get {
                return ResourceManager.GetString("LoginAccountMessage", resourceCulture);
            }
        }

        public static string GetFreeTrialTeamLink {
            get {
                return ResourceManager.GetString("GetFreeTrialTeamLink", resourceCulture);
            }
        }

        public static string LoginFailed {
            get {
                return ResourceManager.GetString("LoginFailed", resourceCulture);
            }
        }

        public static string MissingTeamMessage {
            get {
                return ResourceManager.GetString("MissingTeamMessage", resourceCulture);
            }
        }
    }
}
