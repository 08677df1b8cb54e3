/*
 * Gathers hit and freeze event names as string constants. The values are camelCase strings that
 * differ from the constant names, which only label them.
 */
namespace App.Startup {

    public class HitEventNames {
        public const string HIT = "hit";
        public const string HIT_FROZEN = "hitFrozen";
        public const string HIT_GOLDEN = "hitGolden";
        public const string HIT_EMERALD = "hitEmerald";
        public const string HIT_RUBY = "hitRuby";
        public const string HIT_SAPHIRE = "hitSaphire";
        public const string FREEZE = "freeze";
        public const string NEW_FREEZE = "newFreeze";
    }
}
