/*
 * Computes tank upgrade effects, prices and timings from the static vehicle and vehicle_upgrades
 * tables. On first access it groups vehicle_upgrades rows by name_id and sorts each group by step,
 * so a vehicle's upgrade_table selects a list indexed by level. Callers pass 1-based levels, which
 * ClampLevel turns into zero-based indexes capped at the last entry. The Apply methods add either
 * one level's amount or the sum of all levels up to it into the vehicle record passed in. Separate
 * getters cache the tank stat caps read from a settings table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MMO.Common;
using MMO.Common.Utils;

namespace StaticData.Upgrades
{
    public static class UpgradesInfo
    {
        public static readonly float s_velocityCoef = 0.14f;
        public static readonly float s_minVelocity = 7.0f;
        public static readonly float s_attackSpeedCoef = 15.0f;
        public static readonly float s_minAttackSpeed = 500.0f;

        public static readonly float s_damageCoef = 15.0f;

        /// <summary>
        /// Built once and then reused, so later changes to StaticDb.Instance.vehicle_upgrades are
        /// not seen.
        /// </summary>
        private static Dictionary<string, List<vehicle_upgrades>> m_upgrades;
        private static Dictionary<string, List<vehicle_upgrades>> Upgrades
        {
            get
            {
                if (m_upgrades == null)
                {
                    m_upgrades = new Dictionary<string, List<vehicle_upgrades>>();
                    foreach (KeyValuePair<long, vehicle_upgrades> pair in StaticDb.Instance.vehicle_upgrades)
                    {
                        vehicle_upgrades value = pair.Value;

                        if (!m_upgrades.ContainsKey(value.name_id.Value)) 
                            m_upgrades.Add(value.name_id.Value, new List<vehicle_upgrades>());

                        m_upgrades[value.name_id.Value].Add(value);
                    }

                    // Keys are copied first because assigning m_upgrades[key] while enumerating
                    // Keys would invalidate the enumerator.
                    List<string> allKeys = m_upgrades.Keys.ToList();

                    foreach (string key in allKeys)
                    {
                        // OrderBy is stable, so rows with equal steps keep the order in which they
                        // were read.
                        m_upgrades[key] = m_upgrades[key].OrderBy(x => x.step.Value).ToList();
                    }
                }


                return m_upgrades;
            }

        }



        /// <summary>
        /// Adds only the clamped level's amount, and adds it again on every call. iLevel must be at
        /// least 1, since 0 clamps to index -1 and the list indexer throws.
        /// </summary>
        public static void ApplyUpgradeTower(vehicle record, int iLevel)
        {
            iLevel = ClampLevel(iLevel, record.id.Value);
            vehicle_upgrades upgrade = Upgrades[record.upgrade_table.Value][iLevel];
            record.attackspeed.Value += upgrade.attack_speed.Value;
        }

        public static void ApplyUpgradeGun(vehicle record, int iLevel)
        {
            iLevel = ClampLevel(iLevel, record.id.Value);
            vehicle_upgrades upgrade = Upgrades[record.upgrade_table.Value][iLevel];
            record.damage.Value += upgrade.damage.Value;
        }

        public static void ApplyUpgradeArmor(vehicle record, int iLevel)
        {
            iLevel = ClampLevel(iLevel, record.id.Value);
            vehicle_upgrades upgrade = Upgrades[record.upgrade_table.Value][iLevel];
            record.hardness.Value += upgrade.armor.Value;
        }

        public static void ApplyUpgradeEngine(vehicle record, int iLevel)
        {
            iLevel = ClampLevel(iLevel, record.id.Value);
            vehicle_upgrades upgrade = Upgrades[record.upgrade_table.Value][iLevel];
            record.speed.Value += upgrade.velocity.Value;
        }


        /// <summary>
        /// Sums indexes level down to 0. With 5 entries, iLevel 3 adds entries 2, 1 and 0, iLevel 9
        /// adds all five, and iLevel 0 gives -1 and adds nothing.
        /// </summary>
        public static void ApplyAllUpgradesArmor(vehicle record, int iLevel)
        {
            int level = ClampLevel(iLevel, record.id.Value);
            while (level >= 0)
            {
                vehicle_upgrades upgrade = Upgrades[record.upgrade_table.Value][level];
                record.hardness.Value += upgrade.armor.Value;
                --level;
            }
        }

        public static void ApplyAllUpgradesEngine(vehicle record, int iLevel)
        {
            int level = ClampLevel(iLevel, record.id.Value);
            while (level >= 0)
            {
                vehicle_upgrades upgrade = Upgrades[record.upgrade_table.Value][level];
                record.speed.Value += upgrade.velocity.Value;
                -- level;
            }
        }

        public static void ApplyAllUpgradesTower(vehicle record, int iLevel)
        {
            int level = ClampLevel(iLevel, record.id.Value);
            while (level >= 0)
            {
                vehicle_upgrades upgrade = Upgrades[record.upgrade_table.Value][level];
                record.attackspeed.Value += upgrade.attack_speed.Value;
                --level;
            }
        }

        public static void ApplyAllUpgradesGun(vehicle record, int iLevel)
        {
            int level = ClampLevel(iLevel, record.id.Value);
            while (level >= 0)
            {
                vehicle_upgrades upgrade = Upgrades[record.upgrade_table.Value][level];
                record.damage.Value += upgrade.damage.Value;
                --level;
            }
        }



        /// <summary>
        /// Charges the larger of the two prices in its currency, and money on a tie. For example,
        /// coins 50 and money 30 gives one entry "coins" = 50.
        /// </summary>
        public static Table CalcStartPrice(int iLevel, int iVehicleId)
        {
            iLevel = ClampLevel(iLevel, iVehicleId );

            Table table = new Table();

            vehicle tank = StaticDb.Instance.vehicle[iVehicleId];
            vehicle_upgrades upgrade = Upgrades[tank.upgrade_table.Value][iLevel];

            bool payInCoins = upgrade.price_coins.Value > upgrade.price_money.Value;
            table.Add( payInCoins ? "coins" : "money", payInCoins ? upgrade.price_coins.Value : upgrade.price_money.Value);
            return table;
        }

        public static int CalcTimeSeconds(int iLevel, int iVehicleId)
        {
            iLevel = ClampLevel( iLevel, iVehicleId);

            vehicle tank = StaticDb.Instance.vehicle[iVehicleId];
            vehicle_upgrades upgrade = Upgrades[tank.upgrade_table.Value][iLevel];

            return upgrade.required_time.Value;
        }

        /// <summary>
        /// Any time under ten minutes, including zero or negative seconds, costs 1. Otherwise cost
        /// is minutes / 10 × rate, truncated: 1500 seconds is 25 minutes, and at rate 3 that is
        /// 7.5, giving 7.
        /// </summary>
        public static int CalcEndPrice(int timeLeftSeconds, int moneyPerTenMinutes)
        {
            TimeSpan time = new TimeSpan(0,0,timeLeftSeconds);
            if (time.TotalMinutes < 10)
                return 1;
            
            return (int) (( time.TotalMinutes/10) * moneyPerTenMinutes);
        }



        /// <summary>
        /// Compares the raw level with the count, unlike ClampLevel. With 5 entries, IsValid(4) is
        /// true and IsValid(5) is false.
        /// </summary>
        public static bool IsValid(int iLevel, int iVehicleId)
        {
            vehicle tank = StaticDb.Instance.vehicle[iVehicleId];
            return iLevel < Upgrades[tank.upgrade_table.Value].Count;
        }

        /// <summary>
        /// Subtracts 1 and caps at count - 1 with no lower bound. With 5 entries, 3 becomes 2, 7
        /// becomes 4, and 0 becomes -1.
        /// </summary>
        private static int ClampLevel(int iLevel, int iVehicleId)
        {
            int level = iLevel - 1;
            vehicle tank = StaticDb.Instance.vehicle[iVehicleId];
            int count = Upgrades[tank.upgrade_table.Value].Count;
            if (level >= count) 
                level = count - 1;

            return level;
        }

        private static int? m_max_velocity;
        /// <summary>
        /// The first call with a non-null settings table fixes the value, and later tables are
        /// ignored. Calls with null return the cached value, or 0 if nothing is cached yet.
        /// </summary>
        public static int GetMaxVelocity( Table settings = null)
        {
            if (settings == null)
            {
                return m_max_velocity == null ? 0 : m_max_velocity.Value;
            }

            if (m_max_velocity == null)
            {
                m_max_velocity = (int)settings["max_tank_velocity"];
            }

            return m_max_velocity.Value;
        }

        private static int? m_max_health;
        /// <summary>
        /// Same caching rule as GetMaxVelocity, using the "max_tank_health" key.
        /// </summary>
        public static int GetMaxHealth(Table settings = null)
        {
            if (settings == null)
            {
                return m_max_health == null ? 0 : m_max_health.Value;
            }

            if (m_max_health == null)
            {
                m_max_health = (int)settings["max_tank_health"];
            }

            return m_max_health.Value;
        }

        private static int? m_max_damage;
        /// <summary>
        /// Same caching rule, using the "max_tank_damage" key.
        /// </summary>
        public static int GetMaxDamage(Table settings = null)
        {
            if (settings == null)
            {
                return m_max_damage == null ? 0 : m_max_damage.Value;
            }

            if (m_max_damage == null)
            {
                m_max_damage = (int)settings["max_tank_damage"];
            }

            return m_max_damage.Value;
        }

        private static int? m_max_attack_speed;
        /// <summary>
        /// Same caching rule, using the "max_tank_attack_speed" key.
        /// </summary>
        public static int GetMaxAttackSpeed(Table settings = null)
        {
            if (settings == null)
            {
                return m_max_attack_speed == null ? 0 : m_max_attack_speed.Value;
            }

            if (m_max_attack_speed == null)
            {
                m_max_attack_speed = (int)settings["max_tank_attack_speed"];
            }

            return m_max_attack_speed.Value;
        }

        /// <summary>
        /// Stays 0 until GetMaxAttackSpeed has been called with a settings table, then equals the
        /// cached value × 15.
        /// </summary>
        public static float MaxAttackSpeedWithCoef
        {
            get { return GetMaxAttackSpeed() * s_attackSpeedCoef; }
        }
    }
}
