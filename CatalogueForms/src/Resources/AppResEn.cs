namespace CatalogueForms.Resources
{
    /// <summary>
    /// English interface texts; ResourceHelper reads the fields by name.
    /// </summary>
    public class AppResEn
    {
        public string Update = "Update";
        public string Menu = "Menu";
        public string Favourites = "Favourites";
    }
}
