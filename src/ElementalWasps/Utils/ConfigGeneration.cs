/*
 * Ties each wasp creature's health and fast fly speed to synced config entries and keeps the
 * creature prefab in step with them. Each SetUp method builds a config section name from the
 * creature's localized display name through Functions.GetLocalized. It then binds two entries
 * through Config.SyncConfig, stores them in Config's shared static fields and copies their values
 * onto the prefab's Humanoid. Finally it subscribes to SettingChanged so that later edits are
 * copied again. The six methods are identical apart from which pair of fields they fill, and each
 * needs the plugin context set beforehand.
 */
using BepInEx.Configuration;
using ElementalWasps.Registration;
using static ElementalWasps.Registration.Config;
using static ElementalWasps.Utils.Functions;


namespace ElementalWasps.Utils
{
    public static class ConfigGeneration
    {
        /// <summary>
        /// Produces a "Health" entry defaulting to 10 and a "Fly speed" entry defaulting to 12
        /// under the creature's localized name. The heading therefore follows the language active
        /// when this runs, and two creatures whose names localize the same would share one section
        /// and its keys.
        /// </summary>
        public static void SetUpFireWasp(CreatureManager.Creature creature)
        {
            string localizedName = GetLocalized(creature);

            CreatureHealthFireWasp = SyncConfig(localizedName, "Health", 10f, "Health");
            CreatureFlySpeedFireWasp = SyncConfig(localizedName, "Fly speed", 12f, "Fly speed");

            // Reading Value right after binding throws if SyncConfig returned null because the
            // context was unset. GetComponent here also assumes the prefab carries a Humanoid.
            creature.Prefab.GetComponent<Humanoid>().m_health =
                CreatureHealthFireWasp.Value;
            creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed =
                CreatureFlySpeedFireWasp.Value;
                
            // The lambdas capture the creature and fetch the Humanoid again on each change.
            // Calling this method a second time adds another pair of handlers next to the first.
            CreatureHealthFireWasp.SettingChanged += (sender, args) => creature.Prefab.GetComponent<Humanoid>().m_health =
                CreatureHealthFireWasp.Value;
            CreatureFlySpeedFireWasp.SettingChanged += (sender, args) => creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed =
                CreatureFlySpeedFireWasp.Value;
        }

        /// <summary>
        /// Same steps as the fire wasp, filling the frost pair of fields.
        /// </summary>
        public static void SetUpFrostWasp(CreatureManager.Creature creature)
        {
            string localizedName = GetLocalized(creature);

            CreatureHealthFrostWasp = SyncConfig(localizedName, "Health", 10f, "Health");
            CreatureFlySpeedFrostWasp = SyncConfig(localizedName, "Fly speed", 12f, "Fly speed");

            creature.Prefab.GetComponent<Humanoid>().m_health =
                CreatureHealthFrostWasp.Value;
            creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed =
                CreatureFlySpeedFrostWasp.Value;

            CreatureHealthFrostWasp.SettingChanged += (sender, args) => creature.Prefab.GetComponent<Humanoid>().m_health =
                CreatureHealthFrostWasp.Value;
            CreatureFlySpeedFrostWasp.SettingChanged += (sender, args) => creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed =
                CreatureFlySpeedFrostWasp.Value;
        }

        /// <summary>
        /// Same steps as the fire wasp, filling the lightning pair of fields.
        /// </summary>
        public static void SetUpLightningWasp(CreatureManager.Creature creature)
        {
            string localizedName = GetLocalized(creature);

            CreatureHealthLightningWasp = SyncConfig(localizedName, "Health", 10f, "Health");
            CreatureFlySpeedLightningWasp = SyncConfig(localizedName, "Fly speed", 12f, "Fly speed");

            creature.Prefab.GetComponent<Humanoid>().m_health =
                CreatureHealthLightningWasp.Value;
            creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed =
                CreatureFlySpeedLightningWasp.Value;

            CreatureHealthLightningWasp.SettingChanged += (sender, args) => creature.Prefab.GetComponent<Humanoid>().m_health =
                CreatureHealthLightningWasp.Value;
            CreatureFlySpeedLightningWasp.SettingChanged += (sender, args) => creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed =
                CreatureFlySpeedLightningWasp.Value;
        }

        /// <summary>
        /// Same steps as the fire wasp, filling the poison pair of fields.
        /// </summary>
        public static void SetUpPoisonWasp(CreatureManager.Creature creature)
        {
            string localizedName = GetLocalized(creature);

            CreatureHealthPoisonWasp = SyncConfig(localizedName, "Health", 10f, "Health");
            CreatureFlySpeedPoisonWasp = SyncConfig(localizedName, "Fly speed", 12f, "Fly speed");

            creature.Prefab.GetComponent<Humanoid>().m_health =
                CreatureHealthPoisonWasp.Value;
            creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed =
                CreatureFlySpeedPoisonWasp.Value;

            CreatureHealthPoisonWasp.SettingChanged += (sender, args) => creature.Prefab.GetComponent<Humanoid>().m_health =
                CreatureHealthPoisonWasp.Value;
            CreatureFlySpeedPoisonWasp.SettingChanged += (sender, args) => creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed =
                CreatureFlySpeedPoisonWasp.Value;
        }

        /// <summary>
        /// Same steps as the fire wasp, filling the spirit pair of fields.
        /// </summary>
        public static void SetUpSpiritWasp(CreatureManager.Creature creature)
        {
            string localizedName = GetLocalized(creature);

            CreatureHealthSpiritWasp = SyncConfig(localizedName, "Health", 10f, "Health");
            CreatureFlySpeedSpiritWasp = SyncConfig(localizedName, "Fly speed", 12f, "Fly speed");

            creature.Prefab.GetComponent<Humanoid>().m_health =
                CreatureHealthSpiritWasp.Value;
            creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed =
                CreatureFlySpeedSpiritWasp.Value;

            CreatureHealthSpiritWasp.SettingChanged += (sender, args) => creature.Prefab.GetComponent<Humanoid>().m_health =
                CreatureHealthSpiritWasp.Value;
            CreatureFlySpeedSpiritWasp.SettingChanged += (sender, args) => creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed =
                CreatureFlySpeedSpiritWasp.Value;
        }

        /// <summary>
        /// Same steps as the fire wasp, filling the forest pair of fields.
        /// </summary>
        public static void SetUpForestWasp(CreatureManager.Creature creature)
        {
            string localizedName = GetLocalized(creature);

            CreatureHealthForestWasp = SyncConfig(localizedName, "Health", 10f, "Health");
            CreatureFlySpeedForestWasp = SyncConfig(localizedName, "Fly speed", 12f, "Fly speed");

            creature.Prefab.GetComponent<Humanoid>().m_health =
                CreatureHealthForestWasp.Value;
            creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed =
                CreatureFlySpeedForestWasp.Value;

            CreatureHealthForestWasp.SettingChanged += (sender, args) => creature.Prefab.GetComponent<Humanoid>().m_health =
                CreatureHealthForestWasp.Value;
            CreatureFlySpeedForestWasp.SettingChanged += (sender, args) => creature.Prefab.GetComponent<Humanoid>().m_flyFastSpeed =
                CreatureFlySpeedForestWasp.Value;
        }
    }
}
