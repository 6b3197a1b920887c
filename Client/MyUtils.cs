namespace Client
{
    public static class MyUtils
    {
        /// <summary>
        /// Decimals shown in prices.
        /// </summary>
        public static int PointForPrice = 2;
    }
}
