/*
 * Keeps a user's sign-in preferences and chosen server environment in a per-application XML file
 * under local application data, and resolves server and help-link URLs for that environment. The
 * constructor builds the file path and loads an AES key and IV from two embedded resources, then
 * calls LoadSettings. SaveSettings writes this same instance back through XmlSerializer. The
 * machine id is stored only in encrypted form in ClientIdArray. On load, ClientId is cleared to
 * Guid.Empty when the stored id does not decrypt to the current machine id, or when a stored byte
 * checksum no longer matches. When the key cannot be loaded, every encryption and decryption step
 * is skipped.
 */
using System;
using System.Reflection;
using System.IO;
using System.Windows;
using System.Xml.Serialization;
using CyleNo.Sdk.Api;
using CyleNo.LightCaseClient;
using CyleNo.LightCaseClient.Support;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;

namespace CyleNo.Client.Integration.Login
{
    public class LoginSettings
    {
        /// <summary>
        /// Each server URL is read once from its environment variable, with a fixed fallback, and
        /// then cached for the process, so a later change to the variable is not seen.
        /// </summary>
        private static string _prodServerUrl;
        public static string ProdServerUrl
        {
            get { return _prodServerUrl ?? (_prodServerUrl = Environment.GetEnvironmentVariable("CYLENO_SERVER") ?? "https://api.cyleno.net"); }
        }

        private static string _stageServerUrl;
        public static string StageServerUrl
        {
            get { return _stageServerUrl ?? (_stageServerUrl = Environment.GetEnvironmentVariable("CYLENO_STAGE_SERVER") ?? "https://api-stage.cyleno.net"); }
        }

        private static string _devServerUrl;
        public static string DevServerUrl
        {
            get { return _devServerUrl ?? (_devServerUrl = Environment.GetEnvironmentVariable("CYLENO_DEV_SERVER") ?? "https://api-dev.cyleno.net"); }
        }

        /// <summary>
        /// Defaults to production; ServerName and the three link properties derive their URLs from
        /// this value.
        /// </summary>
        public CyleNoEnvironment CyleNoEnvironment { get; set; } = CyleNoEnvironment.CyleNo;

        public string UserName { get; set; }

        /// <summary>
        /// Held for the login dialog only; it is never written to the settings file.
        /// </summary>
        [XmlIgnore]
        public string Password { get; set; }

        public bool SavePassword { get; set; }

        public bool RememberMe { get; set; }

        private readonly TextWriter _logger;
        private readonly string _settingsFileName;
        /// <summary>
        /// Stays null when the key resources cannot be read; every caller checks for null and then
        /// skips its encryption or decryption step.
        /// </summary>
        private readonly AesManaged _aesManaged;
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor; an instance made this way has
        /// no logger, file path or key.
        /// </summary>
        public LoginSettings()
        {
        }

        public LoginSettings(TextWriter logger, Guid applicationId)
        {
            this._logger = logger;

            // An empty id returns early, leaving the file path and key null, so nothing is loaded.
            if (applicationId == Guid.Empty)
            {
                MessageBox.Show("An empty application id is not allowed.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                Log("Empty application Id");
                return;
            }

            var settingsFileName = $"CyleNo Login {applicationId}.xml";
            var directoryPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Dormebex\bim+";

            // The second check leaves _settingsFileName null if the directory still does not
            // exist; File.Exists then returns false in LoadSettings, which falls back to the
            // machine id.
            if (!Directory.Exists(directoryPath)) Directory.CreateDirectory(directoryPath);
            if (Directory.Exists(directoryPath))
            {
                _settingsFileName = Path.Combine(directoryPath, settingsFileName);
            }

            try
            {
                _aesManaged = new AesManaged();
                // The resource bytes are used as the key as they stand, so the resource length
                // must be a valid AES key size; a missing resource or an invalid length throws and
                // is caught below.
                var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("CyleNo.Client.Integration.Res.Part1.bin");
                using (var binReader = new BinaryReader(stream ?? throw new InvalidOperationException()))
                {
                    _aesManaged.Key = binReader.ReadBytes((int)stream.Length);
                }

                stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("CyleNo.Client.Integration.Res.Part2.bin");
                using (var binReader = new BinaryReader(stream ?? throw new InvalidOperationException()))
                {
                    _aesManaged.IV = binReader.ReadBytes((int)stream.Length);
                }
            }
            catch (Exception)
            {
                // Failure is not logged; it only turns off encryption for this instance.
                _aesManaged = null;
            }
            LoadSettings(applicationId);
        }

        /// <summary>
        /// Maps the environment to a URL; values outside the four named cases fall back to
        /// production.
        /// </summary>
        public string ServerName
        {
            get
            {
                switch (CyleNoEnvironment)
                {
                    case CyleNoEnvironment.CyleNo:
                        return ProdServerUrl;
                    case CyleNoEnvironment.Staging:
                        return StageServerUrl;
                    case CyleNoEnvironment.Development:
                        return DevServerUrl;
                    case CyleNoEnvironment.Local:
                        return @"http://localhost/cyleno.server.web";
                    default:
                        return ProdServerUrl;
                }
            }
            set
            {
                if (value.Equals(ProdServerUrl, StringComparison.InvariantCultureIgnoreCase))
                    CyleNoEnvironment = CyleNoEnvironment.CyleNo;
                else if (value.Equals(StageServerUrl, StringComparison.InvariantCultureIgnoreCase))
                    CyleNoEnvironment = CyleNoEnvironment.Staging;
                else if (value.Equals(DevServerUrl, StringComparison.InvariantCultureIgnoreCase))
                    CyleNoEnvironment = CyleNoEnvironment.Development;
                else if (value.Equals(@"http://localhost/cyleno.server.web", StringComparison.InvariantCultureIgnoreCase))
                    CyleNoEnvironment = CyleNoEnvironment.Local;
                else
                    CyleNoEnvironment = CyleNoEnvironment.CyleNo;
            }
        }

        /// <summary>
        /// Fetches a JSON configuration from the current environment's server on every read and
        /// returns its ForgotPassword string; the Local environment uses the production server. Any
        /// exception, such as a network failure or a missing entry, returns a fixed fallback link
        /// instead.
        /// </summary>
        public string ForgotPasswordLink
        {
            get
            {
                try
                {
                    string url;
                    switch (CyleNoEnvironment)
                    {
                        case CyleNoEnvironment.Development:
                            url = DevServerUrl + "/v2/configurations/ForgotPassword";
                            break;
                        case CyleNoEnvironment.Staging:
                            url = StageServerUrl + "/v2/configurations/ForgotPassword";
                            break;
                        case CyleNoEnvironment.CyleNo:
                        default:
                            url = ProdServerUrl + "/v2/configurations/ForgotPassword";
                            break;
                    }
                    var config = GenericProxies.RestGet<JObject>(ClientConnection.Default, url);
                    return config["ForgotPassword"].Value<string>();
                }
                catch (Exception)
                {
                    return @"https://connect.vendor.example/bimpwd";
                }
            }
        }

        /// <summary>
        /// Same lookup as ForgotPasswordLink, reading the NotRegistered entry, with its own
        /// fallback.
        /// </summary>
        public string NotRegisteredLink
        {
            get
            {
                try
                {
                    string url;
                    switch (CyleNoEnvironment)
                    {
                        case CyleNoEnvironment.Development:
                            url = DevServerUrl + "/v2/configurations/NotRegistered";
                            break;
                        case CyleNoEnvironment.Staging:
                            url = StageServerUrl + "/v2/configurations/NotRegistered";
                            break;
                        case CyleNoEnvironment.CyleNo:
                        default:
                            url = ProdServerUrl + "/v2/configurations/NotRegistered";
                            break;
                    }
                    var config = GenericProxies.RestGet<JObject>(ClientConnection.Default, url);
                    return config["NotRegistered"].Value<string>();
                }
                catch (Exception)
                {
                    return @"https://connect-dev.vendor.example/bimreg";
                }
            }
        }

        /// <summary>
        /// Same lookup pattern for the TeamLink entry.
        /// </summary>
        public string GetCylenoTeamLink
        {
            get
            {
                try
                {
                    string url;
                    switch (CyleNoEnvironment)
                    {
                        case CyleNoEnvironment.Development:
                            url = DevServerUrl + "/v2/configurations/TeamLink";
                            break;
                        case CyleNoEnvironment.Staging:
                            url = StageServerUrl + "/v2/configurations/TeamLink";
                            break;
                        case CyleNoEnvironment.CyleNo:
                        default:
                            url = ProdServerUrl + "/v2/configurations/TeamLink";
                            break;
                    }
                    var config = GenericProxies.RestGet<JObject>(ClientConnection.Default, url);
                    return config["TeamLink"].Value<string>();
                }
                catch (Exception)
                {
                    return@"https://connect-dev.vendor.example/bimgetteam";
                }
            }
        }

        /// <summary>
        /// SaveSettings clears this before writing; CreateCheckSum sums its bytes.
        /// </summary>
        public byte[] Container { get; set; }

        /// <summary>
        /// During LoadSettings, holds the decrypted checksum text on the deserialized copy;
        /// CheckSumArray is its encrypted form.
        /// </summary>
        public string CheckSum { get; set; }
        public byte[] CheckSumArray { get; set; }


        /// <summary>
        /// Not written to the file; only its encrypted form in ClientIdArray is.
        /// </summary>
        [XmlIgnore]
        public Guid ClientId { get; set; }
        public byte[] ClientIdArray { get; set; }

        /// <summary>
        /// Deserializes a separate LoginSettings from the file and copies selected values onto this
        /// instance, so this instance's key and path are used for decryption.
        /// </summary>
        public void LoadSettings(Guid applicationId)
        {
            try
            {
                if (File.Exists(_settingsFileName))
                {
                    var serializer = new XmlSerializer(typeof(LoginSettings));
                    using (var fileStream = new StreamReader(_settingsFileName))
                    {
                        var settings = (LoginSettings)serializer.Deserialize(fileStream);
                        if (settings != null)
                        {
                            // Goes through the ServerName setter, which maps the stored URL back
                            // to an environment.
                            ServerName = settings.ServerName;
                            UserName = settings.UserName;
                            SavePassword = settings.SavePassword;
                            RememberMe = settings.RememberMe;
                            Container = settings.Container;
                            ClientIdArray = settings.ClientIdArray;
                            // A file without an encrypted id gets the current machine id,
                            // encrypted now so the checksum and a later save can use it.
                            if (ClientIdArray == null)
                            {
                                ClientId = Core.MachineId;
                                try
                                {
                                    if (_aesManaged != null) ClientIdArray = EncryptStringToBytes_Aes(ClientId.ToString(), _aesManaged.Key, _aesManaged.IV);
                                }
                                catch (Exception)
                                {
                                    // ignored
                                }
                            }

                            if (settings.CheckSumArray != null && settings.CheckSumArray.Length != 0)
                            {
                                try
                                {
                                    // Decrypts into the deserialized copy's CheckSum, which the
                                    // next block compares against; a decryption failure leaves the
                                    // value as read from the file.
                                    if (_aesManaged != null) settings.CheckSum = DecryptStringFromBytes_Aes(settings.CheckSumArray, _aesManaged.Key, _aesManaged.IV);
                                }
                                catch (Exception)
                                {
                                    // ignored
                                }
                            }


                            if (settings.CheckSumArray != null && settings.CheckSumArray.Length != 0)
                            {
                                // Recomputes the byte sum over the copied Container and
                                // ClientIdArray; a mismatch with the stored value clears ClientId.
                                var checkSum = CreateCheckSum().ToString();
                                if (checkSum != settings.CheckSum) // someone has changed (manipulated) our settings
                                {
                                    ClientId = Guid.Empty;
                                }
                            }


                            // Runs after the checksum test, so a decrypted id equal to the machine
                            // id sets ClientId again. A decrypted Guid that differs from the
                            // machine id ends as Guid.Empty, and so does text that is not a Guid
                            // when ClientId did not already hold the machine id.
                            if (ClientIdArray != null && ClientIdArray.Length != 0)
                            {
                                try
                                {
                                    if (_aesManaged != null)
                                    {
                                        var clientIdString = DecryptStringFromBytes_Aes(ClientIdArray, _aesManaged.Key, _aesManaged.IV);
                                        bool hasValue = Guid.TryParse(clientIdString, out Guid clientId);
                                        if(hasValue) ClientId = clientId;
                                        if (ClientId != Core.MachineId)
                                        {
                                            ClientId = Guid.Empty;
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    // ignored
                                }
                            }
                        }
                    }
                }
                else
                    ClientId = Core.MachineId;
            }
            catch (Exception ex)
            {
                // Read and deserialize errors are only logged; values already copied stay in
                // place.
                Log($"LoginSettings.LoadSettings: {_settingsFileName}. Exception: {ex.Message}");
            }
        }

        /// <summary>
        /// Refreshes the encrypted machine id, then writes every public read-write property not
        /// marked XmlIgnore, so Password and ClientId are left out of the file.
        /// </summary>
        public void SaveSettings()
        {
            Container = null;
            try
            {
                ClientId = Core.MachineId;
                if (ClientId != Guid.Empty)
                {
                    try
                    {
                        if (_aesManaged != null) ClientIdArray = EncryptStringToBytes_Aes(ClientId.ToString(), _aesManaged.Key, _aesManaged.IV);
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                }

                var checkSum = CreateCheckSum();
                if (checkSum != 0)
                {
                    try
                    {
                        if (_aesManaged != null)
                        {
                            CheckSumArray = EncryptStringToBytes_Aes(checkSum.ToString(), _aesManaged.Key, _aesManaged.IV);
                        }
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                }
                // Recreates the folder in case it was removed after construction; a null
                // _settingsFileName makes the writer throw, which is caught and logged.
                var directoryPath = Path.GetDirectoryName(_settingsFileName);
                if (directoryPath != null && !Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }

                var serializer = new XmlSerializer(typeof(LoginSettings));
                using (var fileStream = new StreamWriter(_settingsFileName))
                {
                    serializer.Serialize(fileStream, this);
                    fileStream.Close();
                }
            }
            catch (Exception ex)
            {
                Log($"LoginSettings.SaveSettings: Exception message: {ex.Message}, Stack: {ex.StackTrace}");
            }
        }

        /// <summary>
        /// Saves the settings after a sign-in. Remember-me is kept only when the sign-in left a
        /// remember-me token in the connection's token store, which keeps the token itself.
        /// </summary>
        public void SaveSettings(bool savePassword, string rememberMeToken)
        {
            SavePassword = savePassword;
            // Example: RememberMe true with token "abc" stays true, and with a null or empty token
            // it becomes false; a false RememberMe is never turned on here.
            RememberMe = RememberMe && !string.IsNullOrEmpty(rememberMeToken);
            SaveSettings();
        }

        public static Guid GetClientId()
        {
            return Core.MachineId;
        }

        private void Log(string message)
        {
            // Logging is skipped when no writer was given, as with the parameterless constructor.
            _logger?.WriteLine(message);
        }

        /// <summary>
        /// Encrypts the text as UTF-8 with AES, using the given key and IV and AesManaged's
        /// defaults of CBC mode and PKCS7 padding. Disposing the StreamWriter closes the
        /// CryptoStream, which writes the final padded block before ToArray reads the buffer.
        /// Example: a 36-character Guid string is 36 bytes and becomes 48 bytes of ciphertext.
        /// </summary>
        private static byte[] EncryptStringToBytes_Aes(string plainText, byte[] Key, byte[] IV)
        {
            // Empty input throws too, so callers must pass non-empty text and arrays; every caller
            // catches and ignores these exceptions.
            if (plainText == null || plainText.Length <= 0) throw new ArgumentNullException(nameof(plainText));
            if (Key == null || Key.Length <= 0) throw new ArgumentNullException(nameof(Key));
            if (IV == null || IV.Length <= 0) throw new ArgumentNullException(nameof(IV));

            byte[] encrypted;
            using (var aesAlg = new AesManaged())
            {
                aesAlg.Key = Key;
                aesAlg.IV = IV;

                var encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                using (var msEncrypt = new MemoryStream())
                {
                    using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        using (var swEncrypt = new StreamWriter(csEncrypt))
                        {
                            swEncrypt.Write(plainText);
                        }
                        encrypted = msEncrypt.ToArray();
                    }
                }
            }

            return encrypted;
        }

        /// <summary>
        /// Reverses EncryptStringToBytes_Aes with the same key and IV; a wrong key or damaged data
        /// usually fails the padding check and throws CryptographicException, which callers ignore.
        /// </summary>
        private static string DecryptStringFromBytes_Aes(byte[] cipherText, byte[] Key, byte[] IV)
        {
            if (cipherText == null || cipherText.Length <= 0) throw new ArgumentNullException(nameof(cipherText));
            if (Key == null || Key.Length <= 0) throw new ArgumentNullException(nameof(Key));
            if (IV == null || IV.Length <= 0) throw new ArgumentNullException(nameof(IV));

            string plaintext = null;

            using (var aesAlg = new AesManaged())
            {
                aesAlg.Key = Key;
                aesAlg.IV = IV;

                var decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                using (var msDecrypt = new MemoryStream(cipherText))
                {
                    using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        using (var srDecrypt = new StreamReader(csDecrypt))
                        {
                            plaintext = srDecrypt.ReadToEnd();
                        }
                    }
                }
            }

            return plaintext;
        }

        /// <summary>
        /// Adds every byte of Container and of ClientIdArray as values from 0 to 255, and returns 0
        /// if either array is null or empty. Example: Container {1, 2} and ClientIdArray {3} give
        /// 6. The sum ignores byte order, so swapped bytes give the same value.
        /// </summary>
        private int CreateCheckSum()
        {
            var sum = 0;

            if (Container != null && Container.Length != 0 && ClientIdArray != null && ClientIdArray.Length != 0)
            {
                for (var i = 0; i < Container.Length; i++)
                {
                    var number = Container[i];
                    sum += number;

                }
                for (int i = 0; i < ClientIdArray.Length; i++)
                {
                    var number = ClientIdArray[i];
                    sum += number;
                }
            }

            return sum;
        }

    }
}
