namespace Zalvotia.Ics.Mix
{
    /// <summary>
    /// The prefix and schema of every table of the Mix module.
    /// </summary>
    public static class MixDbProperties
    {
        public static string DbTablePrefix { get; } = "Ics";

        public static string DbSchema { get; } = "mix";
    }
}
