// Stand-in for Risk of Rain 2, MMHOOK, BepInEx and Unity: only what MULTrocket and its example call.
using System;
using System.Collections.Generic;
using System.Reflection;
using RoR2.Projectile;

namespace BepInEx
{
    public class BepInPlugin : Attribute { public BepInPlugin(string guid, string name, string version) { } }

    public class BaseUnityPlugin
    {
        public static class Logger { public static void LogInfo(object data) => Console.WriteLine(data); }

        /// <summary>
        /// Unlike Unity, which sends to every script on the GameObject, this calls one non-public
        /// instance method and throws if it is missing.
        /// </summary>
        public void SendMessage(string methodName) => GetType().GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
    }
}

namespace UnityEngine
{
    /// <summary>
    /// Only a null check, unlike Unity, where a destroyed object also converts to false.
    /// </summary>
    public class Object { public static implicit operator bool(Object o) => o != null; }
    public static class Vector3 { public static System.Numerics.Vector3 up => System.Numerics.Vector3.UnitY; }
    public static class Quaternion { public static System.Numerics.Quaternion AngleAxis(float degrees, System.Numerics.Vector3 axis) => System.Numerics.Quaternion.CreateFromAxisAngle(axis, degrees * MathF.PI / 180); }
}

namespace RoR2
{
    public class ItemDef { }
    public static class DLC1Content { public static class Items { public static ItemDef MoreMissile = new(); } }
    public class Inventory : UnityEngine.Object { public Dictionary<ItemDef, int> itemStacks = new(); public int GetItemCountEffective(ItemDef itemDef) => itemStacks.GetValueOrDefault(itemDef); }
    public class CharacterBody : UnityEngine.Object { public Inventory inventory = new(); }
    public static class MissileUtils { public static float GetMoreMissileDamageMultiplier(int itemCount) => 1 + 0.5f * (itemCount - 1); }
}

namespace RoR2.Projectile
{
    public struct FireProjectileInfo { public float damage; public System.Numerics.Quaternion rotation; }
    /// <summary>
    /// Prints the damage and yaw instead of spawning a projectile.
    /// </summary>
    public class ProjectileManager { public static ProjectileManager instance = new(); public void FireProjectile(FireProjectileInfo info) => Console.WriteLine($"{info.damage} damage, yaw {MathF.Asin(info.rotation.Y) * 360 / MathF.PI:0}"); }
}

namespace EntityStates.Toolbot
{
    public class FireGrenadeLauncher
    {
        public RoR2.CharacterBody characterBody = new();

        public void FireProjectile(float damage)
        {
            var info = new FireProjectileInfo { damage = damage, rotation = System.Numerics.Quaternion.Identity };
            On.EntityStates.Toolbot.FireGrenadeLauncher.ModifyProjectileInfo?.Invoke((s, ref i) => { }, this, ref info);
            ProjectileManager.instance.FireProjectile(info);
        }
    }
}

namespace On.EntityStates.Toolbot
{
    public static class FireGrenadeLauncher
    {
        public delegate void orig_ModifyProjectileInfo(global::EntityStates.Toolbot.FireGrenadeLauncher self, ref FireProjectileInfo info);
        public delegate void hook_ModifyProjectileInfo(orig_ModifyProjectileInfo orig, global::EntityStates.Toolbot.FireGrenadeLauncher self, ref FireProjectileInfo info);
        public static hook_ModifyProjectileInfo ModifyProjectileInfo;
    }
}
