/*
 * Keeps one process-wide lock flag that Phrase, Sentence and Word check in their constructors,
 * throwing while it is set. The flag starts set and is cleared only when a supplied key, raw or
 * already encrypted, matches a fixed stored value.
 */
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace Norsavo.MetaTagFactory
{
    /// <summary>
    /// This class manages unlocking 
    /// </summary>
	public class MetaTagFactoryLock
	{
		/// <summary>
		/// Static, so one successful unlock applies to every instance for the life of the process;
		/// no code here sets it back to true.
		/// </summary>
		private static bool c_locked = true;	

		internal static bool LOCKED
		{
			get
			{
				return c_locked;
			}
		}

		/// <summary>
		/// Encrypts the key's ASCII bytes with Rijndael using built-in key material, reads the
		/// cipher bytes back as an ASCII string and clears the lock only if it equals the stored
		/// value; any other key leaves the state unchanged.
		/// </summary>
		public static void UnLock(string key)
		{		
			ASCIIEncoding ae = new ASCIIEncoding();			
			RijndaelManaged rm = new RijndaelManaged();
			ICryptoTransform ict = 	rm.CreateEncryptor(ae.GetBytes(""), ae.GetBytes("\n^\u007F\"\0y,s6qrT\u0010+p4"));
			                         
			MemoryStream msmem = new MemoryStream();
			CryptoStream cs = new CryptoStream(msmem, ict, CryptoStreamMode.Write);
			byte[] plain = ae.GetBytes(key);
			cs.Write(plain, 0, plain.Length);
			cs.FlushFinalBlock();

			byte[] cipher = msmem.ToArray();                       
			string param2 = ae.GetString(cipher); 
            if (param2 == ".)<DP|o\u000BkEO3D=\u0016/e\u0002\u001D[.\u001EB\u0010N!\u0002\u0004pj-Acfb\u00129m\n3[|\u001AqPvjc")
				c_locked = false;
		}

        /// <summary>
        /// Skips encryption and compares the argument directly with the same stored value, so
        /// callers pass the already-encrypted form.
        /// </summary>
        public static void UnLockEncrypted(string key)
        {
            if (key == ".)<DP|o\u000BkEO3D=\u0016/e\u0002\u001D[.\u001EB\u0010N!\u0002\u0004pj-Acfb\u00129m\n3[|\u001AqPvjc")
            {
                c_locked = false;
            }
        }
	}
}
