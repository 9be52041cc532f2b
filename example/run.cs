/*
 * Fires the grenade launcher three times: after Awake with no items, after setting the item count
 * from the first argument, and after OnDestroy.
 */
#:project ../src/MULTrocket
var plugin = new MULTrocket.MULTrocketPlugin();
var launcher = new EntityStates.Toolbot.FireGrenadeLauncher();
plugin.SendMessage("Awake");
launcher.FireProjectile(36);
launcher.characterBody.inventory.itemStacks[RoR2.DLC1Content.Items.MoreMissile] = int.Parse(args[0]);
launcher.FireProjectile(36);
plugin.SendMessage("OnDestroy");
launcher.FireProjectile(36);
