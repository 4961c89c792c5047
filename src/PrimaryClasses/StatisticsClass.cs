namespace HappyPong.PrimaryClasses
{
    /// <summary>
    /// What a game records about itself as it runs.
    /// </summary>
    public class StatisticsClass
    {
        public int level = 1;
    }
}
