/*
 * Registers one tank and three upgrade rows of its table in the shared StaticDb, then prints the
 * tank's stats before and after applying every upgrade up to level 2, followed by level 3's price,
 * time and validity, an end price and the settings limits.
 */
using System;
using System.Collections;
using MMO.Common;
using MMO.Common.Utils;
using Sql2Cs;
using StaticData.Upgrades;

namespace StaticData.Examples
{
    /// <summary>
    /// Fills StaticDb as the library's caller does, then prints what the upgrade rules give.
    /// </summary>
    public static class Program
    {
        private static Variant<T> Column<T>(T value)
        {
            return new Variant<T> { Value = value };
        }

        /// <summary>
        /// Builds a light_tank row, the table named by the tank's upgrade_table, that gives one
        /// bonus to all four stats.
        /// </summary>
        private static vehicle_upgrades Upgrade(int id, int step, int bonus, int coins, int money, int seconds)
        {
            return new vehicle_upgrades
            {
                id = Column(id), name_id = Column("light_tank"), step = Column(step),
                damage = Column(bonus), armor = Column(bonus), attack_speed = Column(bonus), velocity = Column(bonus),
                price_coins = Column(coins), price_money = Column(money), required_time = Column(seconds)
            };
        }

        private static void PrintStats(vehicle tank)
        {
            Console.WriteLine("speed {0}, hardness {1}, attackspeed {2}, damage {3}",
                tank.speed.Value, tank.hardness.Value, tank.attackspeed.Value, tank.damage.Value);
        }

        public static void Main()
        {
            vehicle tank = new vehicle
            {
                id = Column(1), name = Column("Light tank"), upgrade_table = Column("light_tank"),
                speed = Column(10), hardness = Column(100), attackspeed = Column(800), damage = Column(20)
            };
            StaticDb.Instance.vehicle.Add(1, tank);
            // Added out of step order; the tests expect rows ordered by step, so this row is still
            // level 3.
            StaticDb.Instance.vehicle_upgrades.Add(3, Upgrade(3, 3, 4, 0, 50, 1500));
            StaticDb.Instance.vehicle_upgrades.Add(1, Upgrade(1, 1, 1, 100, 0, 300));
            StaticDb.Instance.vehicle_upgrades.Add(2, Upgrade(2, 2, 2, 200, 0, 900));

            PrintStats(tank);
            // By the running total the tests check, level 2 adds bonuses 1 + 2, so every stat
            // rises by 3: speed 10 to 13, damage 20 to 23.
            UpgradesInfo.ApplyAllUpgradesArmor(tank, 2);
            UpgradesInfo.ApplyAllUpgradesEngine(tank, 2);
            UpgradesInfo.ApplyAllUpgradesTower(tank, 2);
            UpgradesInfo.ApplyAllUpgradesGun(tank, 2);
            PrintStats(tank);

            // Level 3 costs 0 coins and 50 money; the tests expect only the larger price in the
            // table.
            foreach (DictionaryEntry price in UpgradesInfo.CalcStartPrice(3, 1))
            {
                Console.WriteLine("level 3 start price: {0} {1}", price.Value, price.Key);
            }
            int seconds = UpgradesInfo.CalcTimeSeconds(3, 1);
            // With three rows, level 3 is not below the row count, which the tests treat as not
            // valid.
            Console.WriteLine("level 3 time: {0} s, valid: {1}", seconds, UpgradesInfo.IsValid(3, 1));
            // The tests expect 10 for 1500 s at 4, since 1500 s is 2.5 ten-minute spans.
            Console.WriteLine("end price for {0} s at 4 per ten minutes: {1}", seconds, UpgradesInfo.CalcEndPrice(seconds, 4));

            Table settings = new Table();
            settings.Add("max_tank_velocity", 30);
            settings.Add("max_tank_health", 1000);
            settings.Add("max_tank_damage", 60);
            settings.Add("max_tank_attack_speed", 40);
            Console.WriteLine("max velocity {0}, health {1}, damage {2}, attack speed {3}, attack speed with coef {4}",
                UpgradesInfo.GetMaxVelocity(settings), UpgradesInfo.GetMaxHealth(settings),
                UpgradesInfo.GetMaxDamage(settings), UpgradesInfo.GetMaxAttackSpeed(settings),
                UpgradesInfo.MaxAttackSpeedWithCoef);
        }
    }
}
