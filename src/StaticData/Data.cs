/*
 * Declares in-memory record classes, one per table, plus a Data container holding a long-keyed
 * dictionary of each record type and a list of bot names. Every column is wrapped in a Sql2Cs
 * Variant of the column's type, and other code reads it through its Value member. UpgradesInfo
 * uses the vehicle and vehicle_upgrades rows: each vehicle's upgrade_table string selects a group
 * of vehicle_upgrades rows whose name_id has the same text, and the upgrade amounts in that group
 * are added onto the vehicle's speed, hardness, attackspeed and damage fields.
 */
using System;
using System.Collections.Generic;
using Sql2Cs;

namespace StaticData
{
public partial class Data
{
public Dictionary<long, account> account = new Dictionary<long, account>();
public Dictionary<long, bans> bans = new Dictionary<long, bans>();
public Dictionary<long, bullet> bullet = new Dictionary<long, bullet>();
public Dictionary<long, bullet_type> bullet_type = new Dictionary<long, bullet_type>();
public Dictionary<long, daily_bonus> daily_bonus = new Dictionary<long, daily_bonus>();
public Dictionary<long, friends> friends = new Dictionary<long, friends>();
public Dictionary<long, game_platfroms_accounts> game_platfroms_accounts = new Dictionary<long, game_platfroms_accounts>();
public Dictionary<long, gift> gift = new Dictionary<long, gift>();
public Dictionary<long, interactor> interactor = new Dictionary<long, interactor>();
public Dictionary<long, item> item = new Dictionary<long, item>();
public Dictionary<long, item_sets> item_sets = new Dictionary<long, item_sets>();
public Dictionary<long, levelup> levelup = new Dictionary<long, levelup>();
public Dictionary<long, server> server = new Dictionary<long, server>();
public Dictionary<long, server_settings> server_settings = new Dictionary<long, server_settings>();
public Dictionary<long, server_type> server_type = new Dictionary<long, server_type>();
public Dictionary<long, set_type> set_type = new Dictionary<long, set_type>();
public Dictionary<long, storage> storage = new Dictionary<long, storage>();
public Dictionary<long, tank_class> tank_class = new Dictionary<long, tank_class>();
public Dictionary<long, text> text = new Dictionary<long, text>();
/// <summary>
/// Plain string list with no key and no record class, unlike the table fields around it.
/// </summary>
public List<string> botNames = new List<string>();
public Dictionary<long, variable_type> variable_type = new Dictionary<long, variable_type>();
public Dictionary<long, vehicle> vehicle = new Dictionary<long, vehicle>();
public Dictionary<long, vehicle_group> vehicle_group = new Dictionary<long, vehicle_group>();
public Dictionary<long, vehicle_upgrades> vehicle_upgrades = new Dictionary<long, vehicle_upgrades>();
public Dictionary<long, weapon> weapon = new Dictionary<long, weapon>();
public Dictionary<long, weapon_type> weapon_type = new Dictionary<long, weapon_type>();
public Dictionary<long, week_xp_event> week_xp_event = new Dictionary<long, week_xp_event>();
}
public class account
{
public Variant<int> id;
}
public class bans
{
public Variant<int> id;
}
public class bullet
{
public Variant<int> id;
}
public class bullet_type
{
public Variant<int> id;
}
public class daily_bonus
{
public Variant<int> id;
}
public class friends
{
public Variant<int> id;
public Variant<int> first;
public Variant<int> second;
}
/// <summary>
/// No id column, so a dictionary key for these rows cannot come from the row itself.
/// </summary>
public class game_platfroms_accounts
{
public Variant<string> platform;
public Variant<string> platform_id;
public Variant<string> account_guid;
}
public class gift
{
public Variant<int> id;
public Variant<string> gift_type;
public Variant<string> name;
public Variant<string> description;
public Variant<int> external_gift;
}
public class interactor
{
public Variant<int> id;
public Variant<string> name;
public Variant<float> max_time;
}
public class item
{
public Variant<int> id;
public Variant<int> storage_id;
public Variant<int> vehicle_id;
public Variant<string> order;
public Variant<string> transaction;
public Variant<string> inapp;
public Variant<int> upgrade_armor;
public Variant<int> upgrade_gun;
public Variant<int> upgrade_engine;
public Variant<int> upgrade_tower;
}
public class item_sets
{
public Variant<int> id;
public Variant<int> set_type_id;
public Variant<int> slot1;
public Variant<int> slot2;
public Variant<int> slot3;
public Variant<int> slot4;
}
public class levelup
{
public Variant<int> id;
public Variant<string> name;
public Variant<int> xp;
}
public class server
{
public Variant<int> id;
public Variant<int> server_type_id;
public Variant<string> ip;
public Variant<int> port;
public Variant<string> region;
public Variant<int> max_connections;
}
/// <summary>
/// Holds one named setting with one column per value kind; value_bool is stored as an int, not a
/// bool.
/// </summary>
public class server_settings
{
public Variant<string> name;
public Variant<string> type;
public Variant<int> value_bool;
public Variant<int> value_int;
public Variant<string> value_string;
public Variant<DateTime> value_date;
}
public class server_type
{
public Variant<int> id;
public Variant<string> name;
}
public class set_type
{
public Variant<int> id;
public Variant<string> name;
}
/// <summary>
/// Row with only an id; item rows point to it through storage_id.
/// </summary>
public class storage
{
public Variant<int> id;
}
/// <summary>
/// Keyed by a string class_id and has no numeric id.
/// </summary>
public class tank_class
{
public Variant<string> class_id;
}
public class text
{
public Variant<int> id;
public Variant<string> key;
public Variant<string> ru;
public Variant<string> en;
public Variant<string> pl;
}
public class variable_type
{
public Variant<string> type;
}
public class vehicle
{
public Variant<int> id;
public Variant<string> name;
public Variant<string> prefab;
public Variant<int> gold_price;
public Variant<int> money_price;
public Variant<int> show_in_game;
/// <summary>
/// Speed, hardness, attackspeed and damage are increased in place by the UpgradesInfo Apply
/// methods, so a record keeps any amounts already added to it.
/// </summary>
public Variant<int> speed;
public Variant<int> hardness;
public Variant<int> attackspeed;
public Variant<int> damage;
public Variant<int> level;
public Variant<float> gold_mult;
public Variant<string> vehicle_class;
/// <summary>
/// Must equal the name_id of at least one vehicle_upgrades row, or UpgradesInfo lookups for this
/// vehicle throw KeyNotFoundException.
/// </summary>
public Variant<string> upgrade_table;
}
public class vehicle_group
{
public Variant<int> id;
public Variant<int> low_level;
public Variant<int> high_level;
}
public class vehicle_upgrades
{
public Variant<int> id;
/// <summary>
/// Grouping key that UpgradesInfo matches against vehicle.upgrade_table.
/// </summary>
public Variant<string> name_id;
/// <summary>
/// Sort key within a name_id group; after sorting, a row's position in its group is its zero-based
/// level index.
/// </summary>
public Variant<int> step;
/// <summary>
/// Damage, armor, attack_speed and velocity are added to vehicle damage, hardness, attackspeed and
/// speed.
/// </summary>
public Variant<int> damage;
public Variant<int> armor;
public Variant<int> attack_speed;
public Variant<int> velocity;
/// <summary>
/// CalcStartPrice compares these two prices and charges only the larger one.
/// </summary>
public Variant<int> price_coins;
public Variant<int> price_money;
public Variant<int> required_time;
}
public class weapon
{
public Variant<int> id;
public Variant<string> name;
public Variant<float> cooldown;
public Variant<int> bullets_per_attack;
public Variant<int> bullets_count;
public Variant<int> bullet_id;
public Variant<int> weapon_type_id;
public Variant<float> scatter;
/// <summary>
/// Typed as bool, while other flag columns such as show_in_game and value_bool are ints.
/// </summary>
public Variant<bool> is_alt;
}
public class weapon_type
{
public Variant<int> id;
public Variant<string> name;
}
public class week_xp_event
{
public Variant<int> id;
public Variant<int> account_id;
public Variant<string> name;
public Variant<int> xp;
}
}
