namespace Events.Direct.Args
{
    /// <summary>
    /// The damage one weapon hit does.
    /// </summary>
    public class WeaponHit
    {
        public float Damage { get; set; }
    }
}
