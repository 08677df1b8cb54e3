/*
 * Calls Initialize on the SuggestionManager singleton, then adds eleven tips, and finally reports
 * fw to _CommandDone, the same value SocialFeatureCheck reports when social features are on.
 */
using G;
using g;
using Shop;
using Strings;

namespace App.Startup
{
	public class SuggestionRegistrar : StartupTask
	{
		public SuggestionRegistrar() : base(null, null) { }

		public override void Execute()
        {
            SuggestionManager suggestions = Singleton<SuggestionManager>.Instance;
            suggestions.Initialize();

            // Every tip passes an empty ProgressTarget array and the same 1f second argument, so
            // the eleven calls differ only in their StringTable key.
            suggestions.AddTip(new Suggestion(StringTable.qH(), new ProgressTarget[0]), 1f);
            suggestions.AddTip(new Suggestion(StringTable.qh(), new ProgressTarget[0]), 1f);
            suggestions.AddTip(new Suggestion(StringTable.qI(), new ProgressTarget[0]), 1f);
            suggestions.AddTip(new Suggestion(StringTable.qi(), new ProgressTarget[0]), 1f);
            suggestions.AddTip(new Suggestion(StringTable.qJ(), new ProgressTarget[0]), 1f);
            suggestions.AddTip(new Suggestion(StringTable.qj(), new ProgressTarget[0]), 1f);
            suggestions.AddTip(new Suggestion(StringTable.qK(), new ProgressTarget[0]), 1f);
            suggestions.AddTip(new Suggestion(StringTable.qk(), new ProgressTarget[0]), 1f);
            suggestions.AddTip(new Suggestion(StringTable.qL(), new ProgressTarget[0]), 1f);
            suggestions.AddTip(new Suggestion(StringTable.ql(), new ProgressTarget[0]), 1f);
            suggestions.AddTip(new Suggestion(StringTable.qM(), new ProgressTarget[0]), 1f);

            // Completion is reported only after Initialize and all eleven AddTip calls have run.
            _CommandDone(StringTable.fw(), null);
        }
	}
}
