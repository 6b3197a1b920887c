using System.Linq;
using Entity;

namespace DataAgent
{
    public interface IMainDataAgent
    {
        UserAgent users { get; }
    }

    /// <summary>
    /// The data agent of the shop's database.
    /// </summary>
    public class MainDataAgent : IMainDataAgent
    {
        public UserAgent users { get; } = new UserAgent();
    }

    /// <summary>
    /// The users of the shop.
    /// </summary>
    public class UserAgent
    {
        public MyUser GetItemByUserId(string userId)
        {
            return new Store().List<MyUser>(u => u.UserId == userId).FirstOrDefault();
        }
    }
}
