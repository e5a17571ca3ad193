/*
 * Holds the company's display name, mail, phone and info text as settable strings; the constructor
 * fills them with fixed literals, and nothing here loads or stores them.
 */
namespace CatalogueForms.ViewModel
{
    public class CompanyInfoViewModel
    {
        #region Properties

        public string CompanyPhone { get; set; }
        public string CompanyInfo { get; set; }
        public string CompanyName { get; set; }
        public string CompanyMail { get; set; }
        #endregion

        #region Constructor

        public CompanyInfoViewModel()
        {
            CompanyName = "ООО Компания";
            CompanyMail = "info@company.example";
            CompanyPhone = "(000) 000-00-00";
            CompanyInfo = "Тут могла быть ваша реклама";
        }
        #endregion

    }
}
