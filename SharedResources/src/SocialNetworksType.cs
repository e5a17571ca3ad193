namespace SharedResources
{
    /// <summary>
    /// The social networks a user can sign in with; Error marks a failed sign-in.
    /// </summary>
    public enum SocialNetworksType
    {
        None,
        Error,
        VKontakte,
        Facebook,
        Twitter
    }
}
