namespace CatalogueForms.Resources
{
    /// <summary>
    /// Russian interface texts; ResourceHelper reads the fields by name.
    /// </summary>
    public class AppResRu
    {
        public string Update = "Обновить";
        public string Menu = "Меню";
        public string Favourites = "Избранное";
    }
}
