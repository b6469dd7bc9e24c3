namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum used to denote a user's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Indicates the gender is unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Indicates the user is male.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Indicates the user is female.
        /// </summary>
        Female = 2
    }
}
