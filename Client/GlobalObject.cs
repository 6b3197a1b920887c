using DataAgent;

namespace Client
{
    /// <summary>
    /// The program's shared controllers.
    /// </summary>
    public static class GlobalObject
    {
        public static readonly ProductController ProductController = new ProductController();
    }
}
