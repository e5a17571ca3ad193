namespace CatalogueForms
{
    /// <summary>
    /// Catalogue items that screens single out by id. WhilePlus is the volunteers' item (the single
    /// item of category 112): VolunteerActivity marks it viewed, and a sign-in marks it new again.
    /// </summary>
    public enum MenuItemParamEnum
    {
        WhilePlus = 113
    }
}
