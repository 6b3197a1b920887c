/*
 * Holds the product's identity, the tip colours and the empty database password. Init fixes the
 * main database path, opens that database as the default store and sets the server address and
 * port.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DataAgent;

namespace Client
{
    /// <summary>
    /// The product's fixed settings, and the start-up step that points the client at its database
    /// and server.
    /// </summary>
    public static class ProductConfigInitor
    {
        public const string PRODUCT_ID = "Client.ShopStation";
        public const string DATABASE_PASSWORD = "";
        public static Color TipBgColor = Color.FromArgb(255, 255, 225);
        public static Color TipTextColor = Color.Black;

        public static void Init()
        {
            // A path that is already set is kept. Otherwise the database is Data\Main.db beside
            // the executable.
            if (ClientContent.MainDataBaseFile == null)
                ClientContent.MainDataBaseFile = Path.Combine(Application.StartupPath, "Data", "Main.db");
            Store.DefaultFile = ClientContent.MainDataBaseFile;
            new Store();
            ClientContent.MainDataAgent = new MainDataAgent();
            AgentProvider.Instance.ServerAddress = CustomConfig.ServerAddress ?? "localhost";
            AgentProvider.Instance.ServerPort = CustomConfig.ServerPort;
        }
    }
}
