/// <summary>
/// Holds eleven compile-time string constants, one per achievement, so callers can pass an
/// identifier by name instead of retyping the literal. Because they are const, each value is copied
/// into calling code at compile time, so changing one means rebuilding every assembly that uses it.
/// </summary>
public static class GPGSIds {
    public const string achievement_proficient = "ACHIEVEMENT_PROFICIENT_ID";
    public const string achievement_think_different = "ACHIEVEMENT_THINK_DIFFERENT_ID";
    public const string achievement_quick_finger = "ACHIEVEMENT_QUICK_FINGER_ID";
    public const string achievement_beginner = "ACHIEVEMENT_BEGINNER_ID";
    public const string achievement_all_right_little_man = "ACHIEVEMENT_ALL_RIGHT_LITTLE_MAN_ID";
    public const string achievement_sweet_victory = "ACHIEVEMENT_SWEET_VICTORY_ID";
    public const string achievement_novice = "ACHIEVEMENT_NOVICE_ID";
    public const string achievement_competent = "ACHIEVEMENT_COMPETENT_ID";
    public const string achievement_hard_worker = "ACHIEVEMENT_HARD_WORKER_ID";
    public const string achievement_consistent_performer = "ACHIEVEMENT_CONSISTENT_PERFORMER_ID";
    public const string achievement_best_rope_cutter = "ACHIEVEMENT_BEST_ROPE_CUTTER_ID";
}
