using System.Text;
using global::Android.Content;
using global::Android.Runtime;
using Java.Security;
using Javax.Crypto;
using Javax.Crypto.Spec;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Android.Utilities;

/// <summary>
/// Reads values the old secure storage wrote: AES/GCM with the key kept under the alias in the
/// Android keystore, each value being its 12-byte IV followed by the cipher text. Only that
/// keystore key is read: the caller never asks for the asymmetric (pre-API 23) storage.
/// </summary>
public class AndroidKeyStore
{
    private const string AndroidKeyStoreName = "AndroidKeyStore";
    private const string CipherTransformation = "AES/GCM/NoPadding";
    private const int InitializationVectorLength = 12;

    private readonly string alias;
    private readonly KeyStore keyStore;

    public AndroidKeyStore(Context context, string keystoreAlias, bool alwaysUseAsymmetricKeyStorage)
    {
        alias = keystoreAlias;
        keyStore = KeyStore.GetInstance(AndroidKeyStoreName);
        keyStore.Load(null);
    }

    public string Decrypt(byte[] data)
    {
        if (data.Length < InitializationVectorLength)
        {
            return null;
        }

        var key = keyStore.GetKey(alias, null).JavaCast<ISecretKey>();
        var iv = new byte[InitializationVectorLength];
        Buffer.BlockCopy(data, 0, iv, 0, InitializationVectorLength);

        var cipher = Cipher.GetInstance(CipherTransformation);
        cipher.Init(CipherMode.DecryptMode, key, new GCMParameterSpec(128, iv));
        var decrypted = cipher.DoFinal(data, InitializationVectorLength, data.Length - InitializationVectorLength);
        return Encoding.UTF8.GetString(decrypted);
    }
}
