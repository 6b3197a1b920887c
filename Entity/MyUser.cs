namespace Entity
{
    /// <summary>
    /// A user of the program: the login id and password, the role, the rights and the state.
    /// </summary>
    public class MyUser
    {
        public ulong Id { get; set; }

        /// <summary>
        /// Login id, typed on the login form.
        /// </summary>
        public string UserId { get; set; }

        public string Name { get; set; }

        public string Password { get; set; }

        public UserRole Role { get; set; }

        /// <summary>
        /// Names of the rights given to the user.
        /// </summary>
        public string[] Roles { get; set; }

        /// <summary>
        /// Done for an active user, Draft for a disabled one.
        /// </summary>
        public RecordStatus Status { get; set; }

        /// <summary>
        /// Work number shown for the user in lists.
        /// </summary>
        public string WorkNo { get; set; }

        /// <summary>
        /// The store the user belongs to.
        /// </summary>
        public MyStore Owner { get; set; }

        /// <summary>
        /// Whether the user was given the named right.
        /// </summary>
        public bool HasRight(string right)
        {
            return Roles != null && System.Array.IndexOf(Roles, right) >= 0;
        }
    }
}
