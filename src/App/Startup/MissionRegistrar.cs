/*
 * Registers the game's missions with the MissionManager singleton when this startup task runs.
 * Every mission gets a list of goals, mostly TargetGoal instances built from a target string, a
 * two-value float array and a second string, plus one TagGoal and one ProgressGoal. One mission's
 * goals are built from the power-ups that PowerUpManager holds when Execute runs, so that mission
 * reflects only power-ups present at that moment. Missions are passed in a fixed source order, and
 * one StringTable value is shared across each consecutive run of calls, switching from fp to fq,
 * fr, fs and then ft.
 */
using System.Collections.Generic;
using App.Levels;
using Conditions;
using G;
using Strings;

namespace App.Startup {
/// <summary>
/// Registers missions to the MissionManager.
/// </summary>
public class MissionRegistrar : StartupTask {
  /// <summary>
  /// Passes null for both base constructor arguments and sets no state of its own, so everything
  /// this task does happens inside Execute.
  /// </summary>
  public MissionRegistrar () : base(null, null) {
  }

  /// <summary>
  /// Runs in two phases. First it reads the power-up list and turns it into goals. Then it makes
  /// one RegisterMission call per mission, each with a new goal array built inline. Four overload
  /// shapes are used: three or two strings before the goals, and either an int, int, bool tail or a
  /// single bool before LogicMode.AND. Only one call passes powerUpGoals, and it is also the only
  /// one whose second int is 4 instead of 0. Inline goals often pair a counted target with
  /// companion goals whose float[2] holds two zeros and whose second string is StringTable.iE().
  /// </summary>
  public override void Execute () {
    // Power-up unlocking missions.
    List<PowerUpBase> powerUps = Singleton<PowerUpManager>.Instance.powerUps;
    // Sized to the list's Count at this moment, so the array index matches the list index one to
    // one. If no power-ups are registered yet, Count is 0, the array is empty, and the loop below
    // never runs. Power-ups added to the manager after this line are not covered by any goal,
    // because the array is never resized or rebuilt later in this method.
    TargetGoal[] powerUpGoals = new TargetGoal[powerUps.Count];
    // Walks the list by index so that goal i always comes from power-up i. For example, with three
    // power-ups, i takes the values 0, 1 and 2 and fills slots 0 to 2, leaving no null slot. The
    // bound is read from powerUps.Count on each pass rather than from the array, so the list must
    // not change while the loop runs or the two lengths could differ.
    for (int i = 0; i < powerUps.Count; i++) {
      // Copied into a local so the id can be read once per pass when building the goal.
      PowerUpBase powerUp = powerUps[i];
      // Each goal's target string is the power-up's id with the same StringTable.IX() suffix
      // appended, so goals differ only by id. Two power-ups with the same id would give two goals
      // with identical targets. Every goal also gets the same values: {1f, 1f}, StringTable.Ix(),
      // false and null. This matches the shape of inline goals below that pass false with a null
      // final argument.
      powerUpGoals[i] = new TargetGoal(
          powerUp.id + StringTable.IX(), new float[] {1f, 1f}, StringTable.Ix(), false, null);
    }

    // Mission A.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.IY(),
        StringTable.fp(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.Iy(),
                new float [] {2f, 2f},
                StringTable.Ix(),
                true,
                StringTable.IZ())},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B1.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.Iz(),
        StringTable.iA(),
        StringTable.fp(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.ia(),
                new float [] {1f, 1f},
                StringTable.Ix(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B2.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.iB(),
        StringTable.ib(),
        StringTable.fp(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.iC(),
                new float [] {750f, 750f},
                StringTable.Ix(),
                true,
                StringTable.ic())},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B3.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.iD(),
        StringTable.id(),
        StringTable.fp(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.ia(),
                new float [] {2f, 2f},
                StringTable.Ix(),
                false,
                null),
            new TargetGoal(
                StringTable.GA(),
                new float[2],
                StringTable.iE(),
                false,
                null),
                new TargetGoal(
                StringTable.Ga(),
                new float[2],
                StringTable.iE(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B4.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.ie(),
        StringTable.iF(),
        StringTable.fp(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.@if(),
                new float [] {400f, 400f},
                StringTable.Ix(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B5.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.iG(),
        StringTable.ig(),
        StringTable.fp(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.iH(),
                new float [] {15f, 15f},
                StringTable.Ix(),
                false,
                null),
            new TargetGoal(
                StringTable.ia(),
                new float [] {1f, 1f},
                StringTable.ih(),
                false,
                null)},
        true,
        LogicMode.AND);
    // Mission B6.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.iI(),
        StringTable.fp(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.ii(),
                new float [] {3f, 3f},
                StringTable.Ix(),
                false,
                null)},
        true,
        LogicMode.AND);
    // Mission B7.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.iJ(),
        StringTable.ij(),
        StringTable.fp(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.@if(),
                new float [] {500f, 500f},
                StringTable.Ix(),
                false,
                null),
            new TargetGoal(
                StringTable.iK(),
                new float[2],
                StringTable.iE(),
                false,
                null)},
        true,
        LogicMode.AND);
    // Mission B8.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.ik(),
        StringTable.iA(),
        StringTable.fp(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.ia(),
                new float [] {6f, 6f},
                StringTable.Ix(),
                false,
                null)},
        true,
        LogicMode.AND);
    // Mission B9.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.iL(),
        StringTable.il(),
        StringTable.fp(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.iH(),
                new float [] {175f, 175f},
                StringTable.Ix(),
                false,
                null)},
        true,
        LogicMode.AND);
    // Mission B10.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.iM(),
        StringTable.fq(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.im(),
                new float [] {1f, 1f},
                StringTable.Ix(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B11.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.iN(),
        StringTable.fq(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.@in(),
                new float [] {5f, 5f},
                StringTable.Ix(),
                true,
                StringTable.iO())},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B12.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.io(),
        StringTable.il(),
        StringTable.fq(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.iH(),
                new float [] {30f, 30f},
                StringTable.Ix(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B13.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.iP(),
        StringTable.ij(),
        StringTable.fq(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.@if(),
                new float [] {250f, 250f},
                StringTable.Ix(),
                false,
                null),
            new TargetGoal(
                StringTable.iK(),
                new float[2],
                StringTable.iE(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B14.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.ip(),
        StringTable.ig(),
        StringTable.fq(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.iH(),
                new float [] {8f, 8f},
                StringTable.Ix(),
                false,
                null),
            new TargetGoal(
                StringTable.ia(),
                new float [] {1f, 1f},
                StringTable.ih(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B15.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.iQ(),
        StringTable.fq(),
        new MissionGoal [] {
            new TagGoal(
                StringTable.Gf(),
                new List<string> {StringTable.iq()},
                StringTable.iR(),
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B16.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.ir(),
        StringTable.iF(),
        StringTable.fq(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.@if(),
                new float [] {500f, 500f},
                StringTable.Ix(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B17.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.iS(),
        StringTable.fq(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.im(),
                new float [] {5f, 5f},
                StringTable.Ix(),
                false,
                null)},
        true,
        LogicMode.AND);
    // Mission B18.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.@is(),
        StringTable.iF(),
        StringTable.fq(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.@if(),
                new float [] {1250f, 1250f},
                StringTable.Ix(),
                false,
                null)},
        true,
        LogicMode.AND);
    // Mission B19.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.iT(),
        StringTable.fq(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.it(),
                new float [] {5f, 5f},
                StringTable.Ix(),
                true,
                StringTable.iO())},
        true,
        LogicMode.AND);
    // Mission B20.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.iU(),
        StringTable.fq(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.ia(),
                new float [] {3f, 3f},
                StringTable.Ix(),
                false,
                null),
            new TargetGoal(
                StringTable.iK(),
                new float[2],
                StringTable.iE(),
                false,
                null),
            new TargetGoal(
                StringTable.iu(),
                new float[2],
                StringTable.iE(),
                false,
                null)},
        true,
        LogicMode.AND);
    // Mission B21.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.iV(),
        StringTable.il(),
        StringTable.fq(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.iH(),
                new float [] {199f, 199f},
                StringTable.Ix(),
                false,
                null)},
        true,
        LogicMode.AND);
    // Mission B22.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.iv(),
        StringTable.fr(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.ii(),
                new float [] {1f, 1f},
                StringTable.Ix(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B23.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.iW(),
        StringTable.ib(),
        StringTable.fr(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.iw(),
                new float [] {3000f, 3000f},
                StringTable.Ix(),
                true,
                StringTable.ic())},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B24.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.iX(),
        StringTable.fr(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.ix(),
                new float [] {1f, 1f},
                StringTable.Ix(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B25.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.iY(),
        StringTable.fr(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.iy(),
                new float [] {150f, 150f},
                StringTable.Ix(),
                false,
                null),
            new TargetGoal(
                StringTable.ia(),
                new float [] {1f, 1f},
                StringTable.ih(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B26.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.iZ(),
        StringTable.iz(),
        StringTable.fr(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.iy(),
                new float [] {500f, 500f},
                StringTable.Ix(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B27.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.JA(),
        StringTable.Ja(),
        StringTable.fr(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.@if(),
                new float [] {400f, 400f},
                StringTable.Ix(),
                false,
                null),
                new TargetGoal(
                StringTable.GA(),
                new float[2],
                StringTable.iE(),
                false,
                null),
                new TargetGoal(
                StringTable.Ga(),
                new float[2],
                StringTable.iE(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B28.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.JB(),
        StringTable.Jb(),
        StringTable.fr(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.JC(),
                new float[2] {2f, 2f},
                StringTable.Ix(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B29.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.Jc(),
        StringTable.ij(),
        StringTable.fr(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.@if(),
                new float [] {300f, 300f},
                StringTable.Ix(),
                false,
                null),
            new TargetGoal(
                StringTable.iK(),
                new float[2],
                StringTable.iE(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B30.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.JD(),
        StringTable.iF(),
        StringTable.fr(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.@if(),
                new float [] {600f, 600f},
                StringTable.Ix(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B31.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.Jd(),
        StringTable.iz(),
        StringTable.fr(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.iy(),
                new float [] {2000f, 2000f},
                StringTable.Ix(),
                false,
                null)},
        true,
        LogicMode.AND);
    // Mission B32.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.JE(),
        StringTable.Jb(),
        StringTable.fr(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.JC(),
                new float [] {3f, 3f},
                StringTable.Ix(),
                false,
                null)},
        true,
        LogicMode.AND);
    // Mission B33.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.Je(),
        StringTable.fr(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.ix(),
                new float [] {2f, 2f},
                StringTable.Ix(),
                false,
                null)},
        true,
        LogicMode.AND);
    // Mission B34.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.JF(),
        StringTable.fr(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.Jf(),
                new float [] {10f, 10f},
                StringTable.Ix(),
                false,
                null)},
        true,
        LogicMode.AND);
    // Mission B35.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.JG(),
        StringTable.iF(),
        StringTable.fr(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.@if(),
                new float [] {1800f, 1800f},
                StringTable.Ix(),
                false,
                null)},
        true,
        LogicMode.AND);
    // Mission B36.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.Jg(),
        StringTable.il(),
        StringTable.fs(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.iH(),
                new float [] {75f, 75f},
                StringTable.Ix(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B37.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.JH(),
        StringTable.Jh(),
        StringTable.fs(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.JI(),
                new float [] {3000f, 3000f},
                StringTable.Ix(),
                true,
                StringTable.Ji())},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B38.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.JJ(),
        StringTable.fs(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.Jj(),
                new float [] {1f, 1f},
                StringTable.Ix(),
                true,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B39.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.JK(),
        StringTable.Jk(),
        StringTable.fs(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.@if(),
                new float [] {350f, 350f},
                StringTable.Ix(),
                false,
                null),
            new TargetGoal(
                StringTable.iu(),
                new float[2],
                StringTable.iE(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B40.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.JL(),
        StringTable.iA(),
        StringTable.fs(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.ia(),
                new float [] {4f, 4f},
                StringTable.Ix(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B41.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.Jl(),
        StringTable.JM(),
        StringTable.fs(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.Jm(),
                new float [] {2f, 2f},
                StringTable.Ix(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B42.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.JN(),
        StringTable.iz(),
        StringTable.fs(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.iy(),
                new float [] {750f, 750f},
                StringTable.Ix(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B43.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.Jn(),
        StringTable.JO(),
        StringTable.fs(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.im(),
                new float [] {4f, 4f},
                StringTable.Ix(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B44.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.Jo(),
        StringTable.iF(),
        StringTable.fs(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.@if(),
                new float [] {750f, 750f},
                StringTable.Ix(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B45.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.JP(),
        StringTable.JM(),
        StringTable.fs(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.Jm(),
                new float [] {5f, 5f},
                StringTable.Ix(),
                false,
                null)},
        true,
        LogicMode.AND);
    // Mission B46.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.Jp(),
        StringTable.ig(),
        StringTable.fs(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.iH(),
                new float [] {22f, 22f},
                StringTable.Ix(),
                false,
                null),
            new TargetGoal(
                StringTable.ia(),
                new float [] {1f, 1f},
                StringTable.ih(),
                false,
                null)},
        true,
        LogicMode.AND);
    // Mission B47.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.JQ(),
        StringTable.fs(),
        new MissionGoal [] {
          new ProgressGoal(1, null)},
        true,
        LogicMode.AND);
    // Mission B48.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.Jq(),
        StringTable.id(),
        StringTable.fs(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.ia(),
                new float [] {6f, 6f},
                StringTable.Ix(),
                false,
                null),
            new TargetGoal(
                StringTable.GA(),
                new float[2],
                StringTable.iE(),
                false,
                null),
            new TargetGoal(
                StringTable.Ga(),
                new float[2],
                StringTable.iE(),
                false,
                null)},
        true,
        LogicMode.AND);
    // Mission B49.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.JR(),
        StringTable.iF(),
        StringTable.fs(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.@if(),
                new float [] {2200f, 2200f},
                StringTable.Ix(),
                false,
                null)},
        true,
        LogicMode.AND);
    // Mission B50.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.Jr(),
        StringTable.ft(),
        powerUpGoals,
        1,
        4,
        false,
        LogicMode.AND);
    // Mission B51.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.JS(),
        StringTable.ig(),
        StringTable.ft(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.iH(),
                new float [] {50f, 50f},
                StringTable.Ix(),
                false,
                null),
            new TargetGoal(
                StringTable.ia(),
                new float [] {2f, 2f},
                StringTable.ih(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B52.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.Js(),
        StringTable.Jh(),
        StringTable.ft(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.JT(),
                new float [] {4000f, 4000f},
                StringTable.Ix(),
                true,
                StringTable.Ji())},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B53.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.Jt(),
        StringTable.ft(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.JU(),
                new float [] {2f, 2f},
                StringTable.Ix(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B54.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.Ju(),
        StringTable.iA(),
        StringTable.ft(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.ia(),
                new float [] {5f, 5f},
                StringTable.Ix(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B55.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.JV(),
        StringTable.ij(),
        StringTable.ft(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.@if(),
                new float [] {450f, 450f},
                StringTable.Ix(),
                false,
                null),
            new TargetGoal(
                StringTable.iK(),
                new float[2],
                StringTable.iE(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B56.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.Jv(),
        StringTable.ft(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.JW(),
                new float [] {3f, 3f},
                StringTable.Ix(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B57.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.Jw(),
        StringTable.Jk(),
        StringTable.ft(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.@if(),
                new float [] {500f, 500f},
                StringTable.Ix(),
                false,
                null),
            new TargetGoal(
                StringTable.iu(),
                new float[2],
                StringTable.iE(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B58.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.JX(),
        StringTable.Ja(),
        StringTable.ft(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.@if(),
                new float [] {550f, 550f},
                StringTable.Ix(),
                false,
                null),
            new TargetGoal(
                StringTable.GA(),
                new float[2],
                StringTable.iE(),
                false,
                null),
            new TargetGoal(
                StringTable.Ga(),
                new float[2],
                StringTable.iE(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B59.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.Jx(),
        StringTable.iF(),
        StringTable.ft(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.@if(),
                new float [] {1000f, 1000f},
                StringTable.Ix(),
                false,
                null)},
        1,
        0,
        false,
        LogicMode.AND);
    // Mission B60.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.JY(),
        StringTable.ft(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.iH(),
                new float [] {125f, 125f},
                StringTable.Ix(),
                false,
                null),
            new TargetGoal(
                StringTable.iu(),
                new float[2],
                StringTable.iE(),
                false,
                null)},
        true,
        LogicMode.AND);
    // Mission B61.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.Jy(),
        StringTable.JO(),
        StringTable.ft(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.im(),
                new float [] {10f, 10f},
                StringTable.Ix(),
                false,
                null)},
        true,
        LogicMode.AND);
    // Mission B62.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.JZ(),
        StringTable.ft(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.ia(),
                new float [] {8f, 8f},
                StringTable.Ix(),
                false,
                null),
            new TargetGoal(
                StringTable.iu(),
                new float[2],
                StringTable.iE(),
                false,
                null)},
        true,
        LogicMode.AND);
    // Mission B63.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.Jz(),
        StringTable.ft(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.jA(),
                new float [] {9f, 9f},
                StringTable.Ix(),
                false,
                null)},
        true,
        LogicMode.AND);
    // Mission B64.
    Singleton<MissionManager>.Instance.RegisterMission(
        StringTable.ja(),
        StringTable.iF(),
        StringTable.ft(),
        new MissionGoal [] {
            new TargetGoal(
                StringTable.@if(),
                new float [] {2500f, 2500f},
                StringTable.Ix(),
                false,
                null)},
        true,
        LogicMode.AND);
  }
}
}
