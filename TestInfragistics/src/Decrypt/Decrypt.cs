/*
 * Encrypts a string with Rijndael and returns Base64 text. Each call derives the key and IV from
 * fixed passwords and different salts, so the same input always gives the same output.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace TestInfragistics.Decrypt
{
    public class Decrypt
    {
        public string Encode(string s)
        {
            RijndaelManaged rij = new RijndaelManaged();
            rij.KeySize = 128;
            rij.BlockSize = 128;

            rij.Key = CreateKey("<ENCRYPTION_KEY>");
            rij.IV = CreateIV("<ENCRYPTION_IV>");

            byte[] input = Encoding.UTF8.GetBytes(s);

            // With the default PKCS7 padding, the output is a whole number of 16-byte blocks. For
            // example, 5 ASCII characters become 5 bytes, are padded to 16 bytes and give 24
            // Base64 characters.
            return Convert.ToBase64String(rij.CreateEncryptor().TransformFinalBlock(input, 0, input.Length));
        }

        private byte[] CreateKey(string strPassword)
        {
            byte[] salt = Encoding.ASCII.GetBytes("saltKey");
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(strPassword, salt);

            // Returns a 32-byte key.
            return pdb.GetBytes(32);
        }

        private byte[] CreateIV(string strPassword)
        {
            byte[] salt = Encoding.ASCII.GetBytes("saltIV");
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(strPassword, salt);

            // Returns 16 bytes, one block.
            return pdb.GetBytes(16);
        }
    }
}
