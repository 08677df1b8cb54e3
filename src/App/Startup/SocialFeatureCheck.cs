/*
 * Reports one of two values to _CommandDone depending on SettingsManager.useSocialFeatures: fo
 * when it is false and fw when it is true, the same fw that SuggestionRegistrar reports.
 */
using G;
using Strings;

namespace App.Startup
{
	public class SocialFeatureCheck : StartupTask
	{
		public SocialFeatureCheck() : base(null, null) { }

		public override void Execute()
		{
            if (!Singleton<SettingsManager>.Instance.useSocialFeatures)
            {
                _CommandDone(StringTable.fo(), null);
                return;
            }
            _CommandDone(StringTable.fw(), null);
        }
	}
}
