using System.Collections.Generic;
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

        public MyUser New(MyUser user)
        {
            return new Store().Save(user);
        }

        /// <summary>
        /// Gives the user the password and stores it.
        /// </summary>
        public void UpdatePass(MyUser user, string password)
        {
            var store = new Store();
            var stored = store.Get<MyUser>(user.Id) ?? user;
            stored.Password = user.Password = password;
            store.Save(stored);
        }

        public List<OperationGroup> GroupGetAll()
        {
            return new Store().List<OperationGroup>();
        }

        public List<OperationRow> GetOperationsByGroup(OperationGroup group)
        {
            return new Store().List<OperationRow>(r => r.GroupId == group.Id);
        }
    }
}
