/*
 * Stand-in for the product's string cipher: the program hides some of its own texts behind
 * Decrypt, and no decoder is written here. Decrypt hands its argument back unchanged.
 */
namespace Common
{
    public static class DESEncrypt
    {
        public static string Decrypt(string text)
        {
            return text;
        }
    }
}
