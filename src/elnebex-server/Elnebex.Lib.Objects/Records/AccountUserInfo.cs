/*
 * Account records: ElnebexAccount holds the id, timestamps and email, and nests AccountUserInfo
 * for optional personal details, which Validate length-checks.
 */
using System;

namespace Elnebex.Lib.Objects.Records
{
    public class AccountUserInfo
    {
        public string? FirstName { get; set; }
        public string? LastName { get; set; }

        public string? Address { get; set; }
        public string? Country { get; set; }

        /// <summary>
        /// Throws ArgumentException for the first field over 1000 characters; null fields pass
        /// because the null-conditional comparison yields false.
        /// </summary>
        public void Validate()
        {
            if (FirstName?.Length > 1000) throw new ArgumentException("FirstName is too long");
            if (LastName?.Length > 1000) throw new ArgumentException("LastName is too long");
            if (Address?.Length > 1000) throw new ArgumentException("Address is too long");
            if (Country?.Length > 1000) throw new ArgumentException("Country is too long");
        }
    }

    public class ElnebexAccount
    {
        public Guid _id { get; set; }

        public DateTime TimeCreated { get; set; }
        public DateTime TimeUpdated { get; set; }
        public DateTime TimeLastLogin { get; set; }

        public string Email { get; set; }

        /// <summary>
        /// Account details
        /// </summary>
        public AccountUserInfo Info { get; set; }
    }
}
