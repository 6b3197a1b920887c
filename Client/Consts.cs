/*
 * Fixed values shared by the client, such as the default number of repair days.
 */
namespace Client
{
    public static class Consts
    {
        /// <summary>
        /// 默认维修天数
        /// </summary>
        public const int RepairDays = 7;
    }
}
