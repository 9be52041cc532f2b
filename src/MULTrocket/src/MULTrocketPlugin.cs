/*
 * While the firing body holds the MoreMissile item, each MUL-T grenade launcher shot gets scaled
 * damage and two extra projectiles. Awake subscribes the hook and OnDestroy removes it.
 */
using BepInEx;
using EntityStates.Toolbot;
using RoR2;
using RoR2.Projectile;
using UnityEngine;

namespace MULTrocket
{
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    public sealed class MULTrocketPlugin : BaseUnityPlugin
    {
        public const string PluginName = "MULTrocket";
        public const string PluginAuthor = "Weldetor";
        public const string PluginGUID = "com." + PluginAuthor + "." + PluginName;
        public const string PluginVersion = "0.1.0";

        /// <summary>
        /// Yaw offset in degrees for each side rocket, one at +15 and one at -15.
        /// </summary>
        const float ExtraRocketYawAngle = 15f;

        void Awake()
        {
            On.EntityStates.Toolbot.FireGrenadeLauncher.ModifyProjectileInfo +=
                FireGrenadeLauncher_ModifyProjectileInfo;

            Logger.LogInfo($"{PluginName} {PluginVersion} loaded");
        }

        void OnDestroy()
        {
            On.EntityStates.Toolbot.FireGrenadeLauncher.ModifyProjectileInfo -=
                FireGrenadeLauncher_ModifyProjectileInfo;
        }

        static void FireGrenadeLauncher_ModifyProjectileInfo(
            On.EntityStates.Toolbot.FireGrenadeLauncher.orig_ModifyProjectileInfo orig,
            FireGrenadeLauncher self,
            ref FireProjectileInfo fireProjectileInfo)
        {
            // The game's own changes run first, so the extra rockets start from the finished info.
            orig(self, ref fireProjectileInfo);

            // Unity's bool conversion treats a missing or destroyed body or inventory as false,
            // giving a count of 0.
            var inventory = self.characterBody ? self.characterBody.inventory : null;
            int missileCount = inventory ? inventory.GetItemCountEffective(DLC1Content.Items.MoreMissile) : 0;
            if (missileCount <= 0)
            {
                return;
            }

            // Scaled through the ref parameter before the loop, so the caller's shot and both
            // extra rockets carry it.
            fireProjectileInfo.damage *= MissileUtils.GetMoreMissileDamageMultiplier(missileCount);

            var yawAngles = new float[] { ExtraRocketYawAngle, -ExtraRocketYawAngle };

            foreach (float angle in yawAngles)
            {
                var extraRocket = fireProjectileInfo;

                // Pre-multiplying turns the aim around world up.
                extraRocket.rotation = Quaternion.AngleAxis(angle, Vector3.up) * fireProjectileInfo.rotation;
                ProjectileManager.instance.FireProjectile(extraRocket);
            }
        }
    }
    
}
