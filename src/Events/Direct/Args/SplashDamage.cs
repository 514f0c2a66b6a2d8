namespace Events.Direct.Args
{
    /// <summary>
    /// The damage an explosion's splash does.
    /// </summary>
    public class SplashDamage
    {
        public float Damage { get; set; }
    }
}
