/*
 * Checks UpgradesInfo against one fixed set of rows: two vehicles, each with its own upgrade
 * table, registered in StaticDb by the static constructor. The tests cover applying one level or
 * all levels to each stat, grouping and ordering of rows, start and end prices, required time,
 * validity, and the limits cached from the first settings table.
 */
using System;
using MMO.Common;
using MMO.Common.Utils;
using Sql2Cs;
using StaticData.Upgrades;
using Xunit;

namespace StaticData.Tests
{
    /// <summary>
    /// UpgradesInfo builds its upgrade tables and caches its limits once per process, so every
    /// row is added once, before any test runs, and the tests stay in this one class.
    /// </summary>
    public class UpgradesInfoTests
    {
        /// <summary>
        /// A static constructor runs once, before the first test touches the class, so no row is
        /// added twice.
        /// </summary>
        static UpgradesInfoTests()
        {
            Data db = StaticDb.Instance;
            db.vehicle.Add(1, Vehicle(1, "light"));
            db.vehicle.Add(2, Vehicle(2, "heavy"));
            // Out of step order, and the two tables interleaved.
            db.vehicle_upgrades.Add(13, Upgrade(13, "light", 3, 100, 7, 7, 3600));
            db.vehicle_upgrades.Add(22, Upgrade(22, "heavy", 2, 5000, 0, 0, 0));
            db.vehicle_upgrades.Add(11, Upgrade(11, "light", 1, 1, 500, 0, 60));
            db.vehicle_upgrades.Add(21, Upgrade(21, "heavy", 1, 2000, 0, 0, 0));
            db.vehicle_upgrades.Add(12, Upgrade(12, "light", 2, 10, 100, 200, 1500));
        }

        private static Variant<T> Column<T>(T value)
        {
            return new Variant<T> { Value = value };
        }

        /// <summary>
        /// All stats start at zero so each upgrade bonus reads straight off the record.
        /// </summary>
        private static vehicle Vehicle(int id, string upgradeTable)
        {
            return new vehicle
            {
                id = Column(id), upgrade_table = Column(upgradeTable),
                speed = Column(0), hardness = Column(0), attackspeed = Column(0), damage = Column(0)
            };
        }

        // Armor, attack speed and velocity are the damage bonus times 2, 3 and 4.
        private static vehicle_upgrades Upgrade(int id, string nameId, int step, int damage, int coins, int money, int seconds)
        {
            return new vehicle_upgrades
            {
                id = Column(id), name_id = Column(nameId), step = Column(step),
                damage = Column(damage), armor = Column(damage * 2), attack_speed = Column(damage * 3), velocity = Column(damage * 4),
                price_coins = Column(coins), price_money = Column(money), required_time = Column(seconds)
            };
        }

        /// <summary>
        /// The expected values show gun, armor, tower and engine raising damage, hardness, attack
        /// speed and speed, matching the row multiples 1, 2, 3 and 4.
        /// </summary>
        private static int[] Stats(vehicle record)
        {
            return new[] { record.damage.Value, record.hardness.Value, record.attackspeed.Value, record.speed.Value };
        }

        /// <summary>
        /// A fresh light vehicle each call keeps results of different levels from adding up.
        /// </summary>
        private static int[] ApplyAll(int level)
        {
            vehicle record = Vehicle(1, "light");
            UpgradesInfo.ApplyAllUpgradesGun(record, level);
            UpgradesInfo.ApplyAllUpgradesArmor(record, level);
            UpgradesInfo.ApplyAllUpgradesTower(record, level);
            UpgradesInfo.ApplyAllUpgradesEngine(record, level);
            return Stats(record);
        }

        [Fact]
        public void ApplyUpgradeAddsThatLevelAlone()
        {
            vehicle record = Vehicle(1, "light");
            UpgradesInfo.ApplyUpgradeGun(record, 2);
            UpgradesInfo.ApplyUpgradeArmor(record, 2);
            UpgradesInfo.ApplyUpgradeTower(record, 2);
            UpgradesInfo.ApplyUpgradeEngine(record, 2);
            // Light step 2 has damage 10, so the bonuses are 10, 20, 30 and 40, with no step 1
            // bonus added.
            Assert.Equal(new[] { 10, 20, 30, 40 }, Stats(record));
        }

        [Fact]
        public void ApplyAllUpgradesAddsTheRunningTotal()
        {
            // Level 2 sums steps 1 and 2, 1 + 10 = 11 damage; level 9, above the three rows, sums
            // all of them to 111; level 0 adds nothing.
            Assert.Equal(new[] { 11, 22, 33, 44 }, ApplyAll(2));
            Assert.Equal(new[] { 111, 222, 333, 444 }, ApplyAll(9));
            Assert.Equal(new[] { 0, 0, 0, 0 }, ApplyAll(0));
        }

        [Fact]
        public void UpgradeTablesAreGroupedByNameAndOrderedByStep()
        {
            vehicle record = Vehicle(2, "heavy");
            UpgradesInfo.ApplyUpgradeGun(record, 1);
            Assert.Equal(2000, record.damage.Value);
            UpgradesInfo.ApplyAllUpgradesGun(record, 2);
            // Level 2 adds 2000 + 5000 on top of the 2000 already there, giving 9000, so the apply
            // methods add to the stats rather than set them.
            Assert.Equal(9000, record.damage.Value);
        }

        [Fact]
        public void CalcStartPriceChargesTheLargerPriceAndMoneyOnATie()
        {
            // Light step 1 costs 500 coins and 0 money, so only coins is set; step 2's 200 money
            // beats 100 coins; step 3 ties at 7, and money wins.
            Table coins = UpgradesInfo.CalcStartPrice(1, 1);
            Assert.Equal(500, coins["coins"]);
            Assert.Null(coins["money"]);
            Assert.Equal(200, UpgradesInfo.CalcStartPrice(2, 1)["money"]);
            Table tie = UpgradesInfo.CalcStartPrice(3, 1);
            Assert.Equal(7, tie["money"]);
            Assert.Null(tie["coins"]);
        }

        [Fact]
        public void CalcTimeSecondsIsTheLevelsRequiredTime()
        {
            Assert.Equal(1500, UpgradesInfo.CalcTimeSeconds(2, 1));
        }

        [Fact]
        public void CalcEndPriceIsFlatUnderTenMinutesThenScales()
        {
            // 599 s is under ten minutes and gives 1; 1500 s is 2.5 ten-minute spans, and 2.5 × 4
            // = 10.
            Assert.Equal(1, UpgradesInfo.CalcEndPrice(599, 4));
            Assert.Equal(10, UpgradesInfo.CalcEndPrice(1500, 4));
        }

        [Fact]
        public void IsValidBelowTheRowCountOnly()
        {
            Assert.True(UpgradesInfo.IsValid(2, 1));
            // The light table has three rows, so 2 is valid and 3 is not.
            Assert.False(UpgradesInfo.IsValid(3, 1));
        }

        [Fact]
        public void LimitsKeepTheFirstSettings()
        {
            // Before any settings table is passed, every limit reads 0.
            Assert.Equal(0, UpgradesInfo.GetMaxVelocity());
            Assert.Equal(0, UpgradesInfo.GetMaxHealth());
            Assert.Equal(0, UpgradesInfo.GetMaxDamage());
            Assert.Equal(0, UpgradesInfo.GetMaxAttackSpeed());
            Assert.Equal(0f, UpgradesInfo.MaxAttackSpeedWithCoef);
            // A table without the keys throws, since a missing key reads as null, and the failed
            // call caches nothing, so first is still taken next.
            Assert.Throws<NullReferenceException>(() => UpgradesInfo.GetMaxVelocity(new Table()));

            Table first = new Table();
            first.Add("max_tank_velocity", 12);
            first.Add("max_tank_health", 900);
            first.Add("max_tank_damage", 80);
            first.Add("max_tank_attack_speed", 40);
            Table later = new Table();
            later.Add("max_tank_velocity", 1);
            later.Add("max_tank_health", 1);
            later.Add("max_tank_damage", 1);
            later.Add("max_tank_attack_speed", 1);

            // Both tables give the first table's values: the limits are cached on the first
            // successful call and later tables are ignored.
            foreach (Table settings in new[] { first, later })
            {
                Assert.Equal(12, UpgradesInfo.GetMaxVelocity(settings));
                Assert.Equal(900, UpgradesInfo.GetMaxHealth(settings));
                Assert.Equal(80, UpgradesInfo.GetMaxDamage(settings));
                Assert.Equal(40, UpgradesInfo.GetMaxAttackSpeed(settings));
            }
            Assert.Equal(12, UpgradesInfo.GetMaxVelocity());
            // Once an attack speed of 40 is cached, the coefficient value reads 600, and the
            // parameterless getters return the cached limits.
            Assert.Equal(600f, UpgradesInfo.MaxAttackSpeedWithCoef);
        }
    }
}
