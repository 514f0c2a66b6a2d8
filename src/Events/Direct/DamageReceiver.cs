using Events.Direct.Args;

namespace Events.Direct
{
    /// <summary>
    /// Something that weapons and explosions can damage directly.
    /// </summary>
    public interface DamageReceiver
    {
        void CauseSplashDamage(SplashDamage splash);

        void CauseWeaponDamage(WeaponHit weaponHit);
    }
}
