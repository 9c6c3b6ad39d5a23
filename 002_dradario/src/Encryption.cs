using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;


namespace dradario
{
    public struct Encryption
    {

        #region DES
        private static byte[] def_DES_IV = new byte[] { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };
        private static string def_DES_EncryptionKey = "DES_KEY_PLACEHOLDER";
        /// <summary>
        /// Only the first 8 characters are used, matching DES's 8-byte key, so the key string must
        /// hold at least 8 characters.
        /// </summary>
        private static byte[] def_DES_key { get { return Encoding.UTF8.GetBytes(def_DES_EncryptionKey.Substring(0, 8)); } }


        /// <summary>
        /// Decrypts a base 64 encoded string using the default key.
        /// </summary>
        ///<returns>The decrypted string, or a failure message.</returns>
        public static string DES_Decrypt(string Input)
        {
            // Failures come back as a message string instead of an exception, so callers must
            // check the returned text.
            try { return DES_write(Input, def_DES_key, def_DES_IV, false); }
            catch (Exception ex) { return "Decryption failed:" + ex.Message; }
        }

        ///<returns>The encrypted string as base 64, or a failure message.</returns>
        /// <summary>
        /// Encrypts a string using the default key.
        /// </summary>
        public static string DES_Encrypt(string Input)
        {
            // Like decryption, this returns an error message rather than throwing.
            try { return DES_write(Input, def_DES_key, def_DES_IV, true); }
            catch (Exception ex) { return "Encryption failed:" + ex.Message; }
        }

        private static string DES_write(string Input, byte[] key, byte[] IV, bool Encrypt)
        {
            byte[] byteOutput;

            DESCryptoServiceProvider desProvider = new DESCryptoServiceProvider();
            desProvider.Key = key;
            desProvider.IV = IV;

            if (Encrypt) { byteOutput = System.Text.Encoding.UTF8.GetBytes(Input); }
            else { byteOutput = System.Convert.FromBase64String(Input); }

            return write(byteOutput, desProvider, Encrypt);
        }
        #endregion

        #region TriDES

        private static byte[] def_TriDES_IV = new byte[8];
        private static string def_TriDES_EncryptionKey = "TRIDES_KEY_PLACEHOLDER";
        private static byte[] def_TriDES_key { get { return Encoding.UTF8.GetBytes(def_TriDES_EncryptionKey); } }


        /// <summary>
        /// Decrypts a base 64 encoded string using the default key.
        /// </summary>
        ///<returns>The decrypted string.</returns>
        public static string TriDES_Decrypt(string Input)
        {
            // Unlike the DES methods, the TriDES methods let exceptions propagate to the caller.
            return TriDES_write(Input, def_TriDES_key, def_TriDES_IV, false);
        }

        ///<returns>The decrypted string.</returns>
        /// <summary>
        /// Decrypts a hex encoded string using the default key.
        /// </summary>
        public static string TriDES_DecryptHEX(string Input)
        {
            return TriDES_write(Input, def_TriDES_key, def_TriDES_IV, false, true);
        }

        /// <summary>
        /// Encrypts a string using the default key.
        /// </summary>
        /// <returns>The encrypted string as base 64.</returns>
        public static string TriDES_Encrypt(string Input)
        {
            return TriDES_write(Input, def_TriDES_key, def_TriDES_IV, true);
        }
        public static string TriDES_EncryptHEX(string Input)
        {
            return TriDES_write(Input, def_TriDES_key, def_TriDES_IV, true, true);
        }

        private static string TriDES_write(string Input, byte[] key, byte[] IV, bool Encrypt)
        { return TriDES_write(Input, key, IV, Encrypt, false); }
        private static string TriDES_write(string Input, byte[] key, byte[] IV, bool Encrypt, bool hex)
        {
            byte[] byteOutput;

            TripleDESCryptoServiceProvider tdesProvider = new TripleDESCryptoServiceProvider();
            tdesProvider.IV = IV;
            // An empty salt means the same password bytes always derive the same key, which is
            // what lets encrypt and decrypt match.
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(key, new byte[0]);
            // This derives a 128-bit key, which is 16 bytes.
            tdesProvider.Key = pdb.CryptDeriveKey("RC2", "MD5", 128, new byte[8]);

            // Hex affects the input only when decrypting. When encrypting, it selects the output
            // format in write.
            if (hex & !Encrypt) { byteOutput = LibExtensions.HexStringToBytes(Input); }
            else if (Encrypt) { byteOutput = System.Text.Encoding.UTF8.GetBytes(Input); }
            else { byteOutput = System.Convert.FromBase64String(Input); }

            return write(byteOutput, tdesProvider, Encrypt,hex);
        }
        #endregion
        #region write Static Def
        ///<returns>The encrypted bytes as base 64 or hex, or the decrypted bytes as a string.</returns>
        /// <summary>
        /// Runs the input bytes through an encryptor or decryptor of the given algorithm.
        /// </summary>
        public static string write(byte[] inputByteArray, SymmetricAlgorithm Key, bool Encrypt)
        {
            return write(inputByteArray, Key, Encrypt, false);
        }
        public static string write(byte[] inputByteArray, SymmetricAlgorithm Key, bool Encrypt, bool hex)
        {
            // Empty input skips the cipher and returns "", so both encrypting and decrypting ""
            // give "".
            if (inputByteArray.Length != 0)
            {
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream;
                if (Encrypt) { cStream = new CryptoStream(mStream, Key.CreateEncryptor(), CryptoStreamMode.Write); }
                else { cStream = new CryptoStream(mStream, Key.CreateDecryptor(), CryptoStreamMode.Write); }
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                // Writes the final padded block. Without it, the last block would be missing from
                // mStream.
                cStream.FlushFinalBlock();
                // Bytes 0x0A,0xFF become "0A-FF" and then "0AFF", in upper case.
                if (hex & Encrypt) { return BitConverter.ToString(mStream.ToArray()).Replace("-", ""); }
                else if (Encrypt) { return Convert.ToBase64String(mStream.ToArray()); }
                else { return Encoding.UTF8.GetString(mStream.ToArray()); }
            }
            return "";
        }
        #endregion
    }

}
