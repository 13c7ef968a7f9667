/*
 * Read-only holder for a person's private and company phone numbers and e-mail addresses. It is
 * filled once through the internal constructor and exposed unchanged through getter-only
 * properties.
 */
namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
    public class Communication : ICommunication
    {
        private string _privateTel;
        private string _companyTel;
        private string _privateEMail;
        private string _companyEMail;

        /// <summary>
        /// Only code in the same assembly can create instances; values, nulls included, are stored
        /// exactly as passed.
        /// </summary>
        internal Communication(string privateTel, string companyTel, string privateEMail, string companyEMail)
        {
            _privateTel = privateTel;
            _companyTel = companyTel;
            _privateEMail = privateEMail;
            _companyEMail = companyEMail;
        }

        public string PrivateTel
        {
            get
            {
                return _privateTel;
            }
        }

        public string CompanyTel
        {
            get
            {
                return _companyTel;
            }
        }

        public string PrivateEmail
        {
            get
            {
                return _privateEMail;
            }
        }

        public string CompanyEmail
        {
            get
            {
                return _companyEMail;
            }
        }
    }
}
