/*
 * Pairs a weapon record with an auto-use flag that starts off false.
 */
namespace StaticData.Bonuses
{
    public class Bonus
    {
        public weapon m_recordWeapon;
        public bool m_bAutoUse = false;
    }
}
