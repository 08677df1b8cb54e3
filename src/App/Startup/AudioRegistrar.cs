/*
 * Configures game audio in two phases within one Execute call, acting only on the AudioManager and
 * AudioEffectManager singletons. The first phase hands ClipDefinition objects to the AudioManager
 * instance and then calls its Init. The second binds events from several event classes to starter
 * objects on the AudioEffectManager instance and then calls Init there. The phases are linked by
 * StringTable values: every key given to a starter in the second phase, single or in an array, is
 * also a first value of some ClipDefinition in the first. One event often gets several
 * registrations, some far apart, and one key often serves several events, so a sound change has to
 * be traced both ways.
 */
using System.Collections.Generic;

using UnityEngine;

using G;
using Audio;
using App.Definitions;
using Strings;

namespace App.Startup
{
  /// <summary>
  /// <c>AudioRegistrar</c> is used to register and configure all the audio in the
  /// game.
  /// </summary>

  public class AudioRegistrar : AudioStartupTask
  {
    /// <summary>
    /// Base class AudioStartupTask receives null for both constructor arguments; this registrar adds nothing
    /// beyond what Execute does.
    /// </summary>
    public AudioRegistrar()
      : base(null, null)
    {
    }

    /// <summary>
    /// Takes no input and returns nothing; its whole effect lands on the two singleton managers. In
    /// each phase the register calls come first and Init comes last. The clip phase, its Init
    /// included, ends before the first effect is registered.
    /// </summary>
    public override void Execute()
    {
      // The instance fetched once here receives every clip registration below and the Init call
      // that closes the clip phase.
      AudioManager audioManager = Singleton<AudioManager>.Instance;
      // Each ClipDefinition pairs two StringTable values, and the first one is the key that the effects in the
      // second phase pass to AudioStarter or RandomAudioStarter. When only two arguments are given, the remaining settings
      // keep the defaults of ClipDefinition's constructor.
      audioManager.RegisterAudio(new ClipDefinition(StringTable.Gi(), StringTable.GJ()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.Gj(), StringTable.GK()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.Gk(), StringTable.GL()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.Gl(), StringTable.GM()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.Gm(), StringTable.GN()));
      // The first value fI is played by two unrelated events in the effect phase, brick placed and
      // star shown, so this one entry sets the sound of both.
      audioManager.RegisterAudio(new ClipDefinition(StringTable.fI(), StringTable.Gn()));
      // The second value GO also appears in the gq entry further down. A second value can
      // therefore be shared, while the first values fh and gq stay distinct and can each be named
      // by a starter.
      audioManager.RegisterAudio(new ClipDefinition(StringTable.fh(), StringTable.GO()));
      // Go through Gr are registered one after another and form, in the same order, the four-key
      // array of the coin effect. Gr alone is also played when the coin loop stops with the
      // NATURAL argument.
      audioManager.RegisterAudio(new ClipDefinition(StringTable.Go(), StringTable.GP()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.Gp(), StringTable.GQ()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.Gq(), StringTable.GR()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.Gr(), StringTable.GS()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.Gs(), StringTable.GT()));
      // Gu is played by the minibase, bird, brick-changed, vine-top, roof-spawned, score-loop
      // stop, lock-body, tutorial spawn-brick and outfit-stop events, so editing this one entry
      // changes all of them at once.
      audioManager.RegisterAudio(new ClipDefinition(StringTable.Gt(), StringTable.GU()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.Gu(), StringTable.GV()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.fi(), StringTable.Gv()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.fJ(), StringTable.GW()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.fj(), StringTable.Gw()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.fK(), StringTable.GX()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.Gx(), StringTable.GY()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.Gy(), StringTable.GZ()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.Gz(), StringTable.gA()));
      // ga is played three ways in the effect phase: through a RoofAudioEffect on game over, and
      // through a start and a stop looped effect around the outfit change.
      audioManager.RegisterAudio(new ClipDefinition(StringTable.ga(), StringTable.gB()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.gb(), StringTable.gC()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.gc(), StringTable.gD()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.gd(), StringTable.gE()));
      // This entry passes 1f, 1f, 1 explicitly where most entries rely on defaults. The same
      // trailing triple appears on several later entries, so entries with and without it are not
      // interchangeable if the defaults of ClipDefinition differ.
      audioManager.RegisterAudio(new ClipDefinition(StringTable.ge(), StringTable.gF(), 1f, 1f, 1));
      // gf here, gh and gm just below each serve both halves of a start/stop looped pair (coin,
      // head-start and score loops). Their clip entries still use the plain two-argument form
      // rather than the explicit 1f, 1f, 1 one.
      audioManager.RegisterAudio(new ClipDefinition(StringTable.gf(), StringTable.gG()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.gg(), StringTable.gH()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.gh(), StringTable.gI()));
      // gi and gj take the explicit 1f, 1f, 1 settings and back the bird squawk and bird hit
      // introduction events respectively.
      audioManager.RegisterAudio(new ClipDefinition(StringTable.gi(), StringTable.gJ(), 1f, 1f, 1));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.gj(), StringTable.gK(), 1f, 1f, 1));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.gk(), StringTable.gL()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.gl(), StringTable.gM(), 1f, 1f, 1));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.gm(), StringTable.gN()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.gn(), StringTable.gO()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.go(), StringTable.gP()));
      // gp backs both the start-game and hide-logo events, so those two always sound alike.
      audioManager.RegisterAudio(new ClipDefinition(StringTable.gp(), StringTable.gQ(), 1f, 1f, 1));
      // This is the only clip entry with four arguments. 0.5f and 1.6f fill the third and fourth
      // positions that the explicit entries fill with 1f and 1f, and no fifth value is given. Its
      // key gq backs the fireworks event.
      audioManager.RegisterAudio(new ClipDefinition(StringTable.gq(), StringTable.GO(), 0.5f, 1.6f));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.gR(), StringTable.gr()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.gS(), StringTable.gs()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.gT(), StringTable.gt()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.gU(), StringTable.gu()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.gV(), StringTable.gv()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.gW(), StringTable.gw()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.gX(), StringTable.gx()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.gY(), StringTable.gy()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.gZ(), StringTable.gz()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.HA(), StringTable.Ha()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.HB(), StringTable.Hb()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.HC(), StringTable.Hc()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.HD(), StringTable.Hd()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.HE(), StringTable.He()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.HF(), StringTable.Hf()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.HG(), StringTable.Hg()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.HH(), StringTable.Hh()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.HI(), StringTable.Hi()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.HJ(), StringTable.Hj()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.HK(), StringTable.Hk()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.HL(), StringTable.Hl()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.HM(), StringTable.Hm()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.HN(), StringTable.Hn()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.HO(), StringTable.Ho()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.HP(), StringTable.Hp()));
      // HQ through hA all use the explicit 1f, 1f, 1 form. From this run, HQ, HS, HV and HX are
      // played by the tutorial master and brick events, whose starters pass 1.5f and 0.67f.
      audioManager.RegisterAudio(new ClipDefinition(StringTable.HQ(), StringTable.Hq(), 1f, 1f, 1));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.HR(), StringTable.Hr(), 1f, 1f, 1));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.HS(), StringTable.Hs(), 1f, 1f, 1));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.HT(), StringTable.Ht(), 1f, 1f, 1));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.HU(), StringTable.Hu(), 1f, 1f, 1));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.HV(), StringTable.Hv(), 1f, 1f, 1));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.HW(), StringTable.Hw(), 1f, 1f, 1));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.HX(), StringTable.Hx(), 1f, 1f, 1));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.HY(), StringTable.Hy(), 1f, 1f, 1));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.HZ(), StringTable.Hz(), 1f, 1f, 1));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.hA(), StringTable.ha(), 1f, 1f, 1));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.hB(), StringTable.hb()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.hC(), StringTable.hc()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.hD(), StringTable.hd()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.hE(), StringTable.he()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.hF(), StringTable.hf()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.hG(), StringTable.hg()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.hH(), StringTable.hh()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.hI(), StringTable.hi()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.hJ(), StringTable.hj()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.hK(), StringTable.hk()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.hL(), StringTable.hl()));
      // hM and hN each appear in two arrays, the power-up cast array and the first animation
      // array, so a change to either entry affects both events.
      audioManager.RegisterAudio(new ClipDefinition(StringTable.hM(), StringTable.hm()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.hN(), StringTable.hn()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.hO(), StringTable.ho()));
      // hP through IB, the final thirteen entries, map one to one and in order onto the thirteen
      // PVP events that end the effect phase. hP to hS go to START_01, 02, 03 and GO, and hT to IB
      // go to OVER_01 through OVER_09.
      audioManager.RegisterAudio(new ClipDefinition(StringTable.hP(), StringTable.hp()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.hQ(), StringTable.hq()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.hR(), StringTable.hr()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.hS(), StringTable.hs()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.hT(), StringTable.ht()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.hU(), StringTable.hu()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.hV(), StringTable.hv()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.hW(), StringTable.hw()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.hX(), StringTable.hx()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.hY(), StringTable.hy()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.hZ(), StringTable.hz()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.IA(), StringTable.Ia()));
      audioManager.RegisterAudio(new ClipDefinition(StringTable.IB(), StringTable.Ib()));
      // Closes the clip phase: it follows every RegisterAudio call and comes before any effect is
      // registered.
      audioManager.Init();

      // Effects are registered per event. Several registrations for one event can sit together or
      // far apart: the tutorial show-master event, for example, gets one entry with the
      // introduction starters and another near the end.
      AudioEffectManager audioEffectManager = Singleton<AudioEffectManager>.Instance;
      // Of all the calls in this phase, only this one passes four arguments: the event, a starter
      // typed with BrickPlacedAudioEffect, null, and a one-item list holding StringTable.fL.
      // Unlike every key given to a starter here, fL is not a first value in the clip phase.
      audioEffectManager.RegisterEffect(GameEvent.BRICK_PLACED, new AudioStarter<BrickPlacedAudioEffect>(StringTable.fI()), null, new List<string> { StringTable.fL() });
      // Each RandomAudioStarter effect takes an array of keys rather than the single key an AudioStarter effect takes. The COIN
      // array holds four keys, from Go to Gr.
      audioEffectManager.RegisterEffect(GameEvent.COIN, new RandomAudioStarter<AudioEffect>(new string[] { StringTable.Go(), StringTable.Gp(), StringTable.Gq(), StringTable.Gr() }));
      // Going by the positional pattern of the other AudioStarter calls, the arguments are key, delay, pitch,
      // loop and volume. Here that reads as no delay, pitch 1, not looped and volume 0.2. The same
      // 0.2 value is used for the menu and mission swooshes below.
      audioEffectManager.RegisterEffect(GameEvent.ROTATE, new AudioStarter<AudioEffect>(StringTable.gk(), 0f, 1f, false, 0.2f));
      // Dropping and discarding a brick share the key Gs, so one clip entry sets the sound of
      // both.
      audioEffectManager.RegisterEffect(GameEvent.BRICK_DROPPED, new AudioStarter<AudioEffect>(StringTable.Gs()));
      audioEffectManager.RegisterEffect(GameEvent.BRICK_DISCARDED, new AudioStarter<AudioEffect>(StringTable.Gs()));
      audioEffectManager.RegisterEffect(GameEvent.POWERUP_ACQUIRED, new AudioStarter<AudioEffect>(StringTable.Gt()));
      // The minibase, bird and brick-changed events, plus vine-top just below, all play Gu. Only
      // the vine-piece event plays gl, which unlike Gu is registered in the explicit 1f, 1f, 1
      // form.
      audioEffectManager.RegisterEffect(AudioEvents.MINIBASE_SPAWNED, new AudioStarter<AudioEffect>(StringTable.Gu()));
      audioEffectManager.RegisterEffect(AudioEvents.BIRD_SPAWNED, new AudioStarter<AudioEffect>(StringTable.Gu()));
      audioEffectManager.RegisterEffect(GameEvent.BRICK_CHANGED, new AudioStarter<AudioEffect>(StringTable.Gu()));
      audioEffectManager.RegisterEffect(AudioEvents.MINIBASE_VINE_PIECE_SPAWNED, new AudioStarter<AudioEffect>(StringTable.gl()));
      audioEffectManager.RegisterEffect(AudioEvents.MINIBASE_VINE_TOP_SPAWNED, new AudioStarter<AudioEffect>(StringTable.Gu()));
      // POWER_UP_CAST_STARTED gets two registrations, a CastAudioEffect and a RandomAudioStarter array. Several
      // effects can therefore hang on one event, and both are kept.
      audioEffectManager.RegisterEffect(CastStartEvent.POWER_UP_CAST_STARTED, new BareAudioStarter<CastAudioEffect>());
      // The five keys come from two separate runs of the clip list. The 1.13f after 0f recurs in
      // the animation, lightning and feed-forward arrays, while the laugh array uses 1.15f and the
      // tutorial hide array uses 1.5f.
      audioEffectManager.RegisterEffect(CastStartEvent.POWER_UP_CAST_STARTED, new RandomAudioStarter<AudioEffect>(new string[] { StringTable.hJ(), StringTable.hM(), StringTable.hN(), StringTable.HB(), StringTable.HC() }, 0f, 1.13f));
      audioEffectManager.RegisterEffect(CastStartEvent.UNDO_CAST_STARTED, new AudioStarter<AudioEffect>(StringTable.fj()));
      // ANIMATION is registered three times. Each registration carries a distinct StringTable
      // value after the starter (IC, Ic and ID) and its own key array, of seven, four and three
      // keys in that order.
      audioEffectManager.RegisterEffect(NamedEvent.ANIMATION, new RandomAudioStarter<AudioEffect>(new string[] { StringTable.hK(), StringTable.hL(), StringTable.hM(), StringTable.hN(), StringTable.HB(), StringTable.HC(), StringTable.HD() }, 0f, 1.13f, 1f), StringTable.IC());
      audioEffectManager.RegisterEffect(NamedEvent.ANIMATION, new RandomAudioStarter<AudioEffect>(new string[] { StringTable.hE(), StringTable.hF(), StringTable.hG(), StringTable.hI() }, 0f, 1.13f, 1f), StringTable.Ic());
      audioEffectManager.RegisterEffect(NamedEvent.ANIMATION, new RandomAudioStarter<AudioEffect>(new string[] { StringTable.hA(), StringTable.hB(), StringTable.hD() }, 0f, 1.13f, 1f), StringTable.ID());
      // LIGHTNING_START triggers both a random pick from HE to HI and the fixed gg clip.
      audioEffectManager.RegisterEffect(IntroductionEventType.LIGHTNING_START, new RandomAudioStarter<AudioEffect>(new string[] { StringTable.HE(), StringTable.HF(), StringTable.HG(), StringTable.HH(), StringTable.HI() }, 0f, 1.13f, 0.67f));
      audioEffectManager.RegisterEffect(IntroductionEventType.LIGHTNING_START, new AudioStarter<AudioEffect>(StringTable.gg()));
      audioEffectManager.RegisterEffect(IntroductionEventType.FEED_FORWARD_START, new AudioStarter<AudioEffect>(StringTable.ge()));
      // Feed-forward pairs the fixed ge with a random pick from HJ to HL whose first number is
      // 0.3f rather than the 0f of the lightning array.
      audioEffectManager.RegisterEffect(IntroductionEventType.FEED_FORWARD_START, new RandomAudioStarter<AudioEffect>(new string[] { StringTable.HJ(), StringTable.HK(), StringTable.HL() }, 0.3f, 1.13f, 0.67f));
      // The laugh array also starts at 0.3f but is the only array to use 1.15f in the second
      // position.
      audioEffectManager.RegisterEffect(IntroductionEventType.LAUGH_START, new RandomAudioStarter<AudioEffect>(new string[] { StringTable.HM(), StringTable.HN(), StringTable.HO(), StringTable.HP() }, 0.3f, 1.15f, 0.67f));
      // These four tutorial entries pass 1.5f where single-key starters elsewhere use 1f or
      // nothing, with 0.67f last. Show master, spawn brick and hide master each get a second,
      // plainer registration later; remove bricks does not.
      audioEffectManager.RegisterEffect(CastStartEvent.TUTORIAL_SHOW_MASTER, new AudioStarter<AudioEffect>(StringTable.HQ(), 0f, 1.5f, false, 0.67f));
      audioEffectManager.RegisterEffect(CastStartEvent.TUTORIAL_SPAWN_BRICK, new AudioStarter<AudioEffect>(StringTable.HS(), 0f, 1.5f, false, 0.67f));
      audioEffectManager.RegisterEffect(CastStartEvent.TUTORIAL_REMOVE_BRICKS, new AudioStarter<AudioEffect>(StringTable.HS(), 0f, 1.5f, false, 0.67f));
      audioEffectManager.RegisterEffect(CastStartEvent.TUTORIAL_HIDE_MASTER, new RandomAudioStarter<AudioEffect>(new string[] { StringTable.HX(), StringTable.HV() }, 0f, 1.5f, 0.67f));
      // Zapped plays hO, a key drawn from the same run as the animation and PVP keys.
      audioEffectManager.RegisterEffect(IntroductionEventType.ZAPPED, new AudioStarter<AudioEffect>(StringTable.hO()));
      audioEffectManager.RegisterEffect(IntroductionEventType.BIRD_SQUAWK, new AudioStarter<AudioEffect>(StringTable.gi()));
      audioEffectManager.RegisterEffect(IntroductionEventType.BIRD_HIT, new AudioStarter<AudioEffect>(StringTable.gj()));
      // The fourth argument is true only here among single-key effects, so checkpoint audio is the
      // only AudioStarter effect with that flag set.
      audioEffectManager.RegisterEffect(GameEvent.CHECKPOINT_REACHED, new AudioStarter<AudioEffect>(StringTable.Gy(), 0f, 1f, true));
      // Gx is shared by extra life, the event named by StringTable.Id, the tutorial health display
      // (with 0.3f) and the outfit-change stop.
      audioEffectManager.RegisterEffect(GameEvent.EXTRA_LIFE, new AudioStarter<AudioEffect>(StringTable.Gx()));
      // The start and stop halves of the coin loop share the key gf, so a key change has to be
      // made in both lines to keep them matched.
      audioEffectManager.RegisterEffect(CastStartEvent.START_COIN_LOOP, new AudioStarter<StartLoopedAudioEffect>(StringTable.gf()));
      audioEffectManager.RegisterEffect(CastStartEvent.STOP_COIN_LOOP, new AudioStarter<StopLoopedAudioEffect>(StringTable.gf()));
      // Besides stopping the loop, STOP_COIN_LOOP plays Gr. This registration carries
      // CastStartEvent.NATURAL as a third argument, a value used elsewhere only on the head-start
      // stop.
      audioEffectManager.RegisterEffect(CastStartEvent.STOP_COIN_LOOP, new AudioStarter<AudioEffect>(StringTable.Gr()), CastStartEvent.NATURAL);
      audioEffectManager.RegisterEffect(GameEvent.ROOF_SPAWNED, new AudioStarter<AudioEffect>(StringTable.Gu()));
      // Game over gets two registrations: a plain Gz starter and a RoofAudioEffect starter on ga.
      audioEffectManager.RegisterEffect(GameEvent.GAME_OVER, new AudioStarter<AudioEffect>(StringTable.Gz()));
      audioEffectManager.RegisterEffect(GameEvent.GAME_OVER, new AudioStarter<RoofAudioEffect>(StringTable.ga()));
      // Roof placed plays two keys, gb and gc. gb is also used for world unlocked and the level
      // seal.
      audioEffectManager.RegisterEffect(GameEvent.ROOF_PLACED, new AudioStarter<AudioEffect>(StringTable.gb()));
      audioEffectManager.RegisterEffect(GameEvent.ROOF_PLACED, new AudioStarter<AudioEffect>(StringTable.gc()));
      audioEffectManager.RegisterEffect(GameEvent.BRICK_MOVED, new AudioStarter<AudioEffect>(StringTable.gd()));
      // Stopping the score loop has three registrations: the stop effect on gm, then plain
      // starters on gn and Gu.
      audioEffectManager.RegisterEffect(CastStartEvent.START_SCORE_LOOP, new AudioStarter<StartLoopedAudioEffect>(StringTable.gm()));
      audioEffectManager.RegisterEffect(CastStartEvent.STOP_SCORE_LOOP, new AudioStarter<StopLoopedAudioEffect>(StringTable.gm()));
      audioEffectManager.RegisterEffect(CastStartEvent.STOP_SCORE_LOOP, new AudioStarter<AudioEffect>(StringTable.gn()));
      audioEffectManager.RegisterEffect(CastStartEvent.STOP_SCORE_LOOP, new AudioStarter<AudioEffect>(StringTable.Gu()));
      // ge is the key named most often in the effect phase: drifting messages, curtain, swoosh,
      // mission, diploma, feed-forward and tutorial entries. These in-game drifting-message
      // entries use the one-argument form.
      audioEffectManager.RegisterEffect(CastStartEvent.SHOW_DRIFTING_MESSAGE, new AudioStarter<AudioEffect>(StringTable.ge()));
      audioEffectManager.RegisterEffect(CastStartEvent.HIDE_DRIFTING_MESSAGE, new AudioStarter<AudioEffect>(StringTable.ge()));
      audioEffectManager.RegisterEffect(CastStartEvent.SHOW_DRIFTING_MESSAGE_IN_MENU, new AudioStarter<AudioEffect>(StringTable.ge(), 0f, 1f, false, 0.2f));
      audioEffectManager.RegisterEffect(CastStartEvent.HIDE_DRIFTING_MESSAGE_IN_MENU, new AudioStarter<AudioEffect>(StringTable.ge(), 0f, 1f, false, 0.2f));
      audioEffectManager.RegisterEffect(CastStartEvent.PHOTO_FLASH, new AudioStarter<AudioEffect>(StringTable.go()));
      // Opening a prompt, lacking coins and the AudioEvents.INIT event all play gW.
      audioEffectManager.RegisterEffect(OpenRequestEvent.OPEN_PROMPT, new AudioStarter<AudioEffect>(StringTable.gW()));
      audioEffectManager.RegisterEffect(CastStartEvent.NOT_ENOUGH_COINS, new AudioStarter<AudioEffect>(StringTable.gW()));
      // Here the event itself is a StringTable value, Id, rather than a constant from an event
      // class.
      audioEffectManager.RegisterEffect(StringTable.Id(), new AudioStarter<AudioEffect>(StringTable.Gx()));
      // The head-start loop starts and stops on gh, and its stop also plays fh with the NATURAL
      // argument.
      audioEffectManager.RegisterEffect(GameEvent.START_HEAD_START, new AudioStarter<StartLoopedAudioEffect>(StringTable.gh()));
      audioEffectManager.RegisterEffect(GameEvent.STOP_HEAD_START, new AudioStarter<StopLoopedAudioEffect>(StringTable.gh()));
      audioEffectManager.RegisterEffect(GameEvent.STOP_HEAD_START, new AudioStarter<AudioEffect>(StringTable.fh()), CastStartEvent.NATURAL);
      audioEffectManager.RegisterEffect(GameEvent.START_GAME, new AudioStarter<AudioEffect>(StringTable.gp()));
      // Closing the curtain uses ge with 0.1f as the first number.
      audioEffectManager.RegisterEffect(GameEvent.CLOSE_CURTAIN, new AudioStarter<AudioEffect>(StringTable.ge(), 0.1f, 1f, false, 0.2f));
      audioEffectManager.RegisterEffect(GameEvent.HIDE_LOGO, new AudioStarter<AudioEffect>(StringTable.gp()));
      audioEffectManager.RegisterEffect(GameEvent.SWOOSH, new AudioStarter<AudioEffect>(StringTable.ge(), 0f, 1f, false, 0.2f));
      // Fireworks plays gq, the one clip registered in the four-argument form.
      audioEffectManager.RegisterEffect(GameEvent.FIREWORKS, new AudioStarter<AudioEffect>(StringTable.gq()));
      audioEffectManager.RegisterEffect(CastStartEvent.LOCK_BODY_DESTROY, new AudioStarter<AudioEffect>(StringTable.Gu()));
      audioEffectManager.RegisterEffect(CastStartEvent.LOCK_CHAIN_DESTROY, new AudioStarter<AudioEffect>(StringTable.gV()));
      audioEffectManager.RegisterEffect(CastStartEvent.WORLD_UNLOCKED, new AudioStarter<AudioEffect>(StringTable.gb()));
      audioEffectManager.RegisterEffect(CastStartEvent.SHOW_MISSION, new AudioStarter<AudioEffect>(StringTable.ge(), 0f, 1f, false, 0.2f));
      // The hide-mission and hide-diploma entries differ from their show counterparts only in that
      // first number, 0.25f instead of 0f.
      audioEffectManager.RegisterEffect(CastStartEvent.HIDE_MISSION, new AudioStarter<AudioEffect>(StringTable.ge(), 0.25f, 1f, false, 0.2f));
      audioEffectManager.RegisterEffect(CastStartEvent.SHOW_DIPLOMA, new AudioStarter<AudioEffect>(StringTable.ge(), 0f, 1f, false, 0.2f));
      audioEffectManager.RegisterEffect(CastStartEvent.HIDE_DIPLOMA, new AudioStarter<AudioEffect>(StringTable.ge(), 0.25f, 1f, false, 0.2f));
      // The completed check, star creation and star shown play gT, gU and fI, each from a
      // different part of the clip list.
      audioEffectManager.RegisterEffect(StarEvent.SHOW_COMPLETED_CHECK, new AudioStarter<AudioEffect>(StringTable.gT()));
      audioEffectManager.RegisterEffect(StarEvent.CREATE_STAR, new AudioStarter<AudioEffect>(StringTable.gU()));
      audioEffectManager.RegisterEffect(GameEvent.STAR_SHOWN, new AudioStarter<AudioEffect>(StringTable.fI()));
      audioEffectManager.RegisterEffect(CastStartEvent.LEVEL_UP_START, new AudioStarter<AudioEffect>(StringTable.Gz()));
      // LEVEL_SEAL_SHOWN has three registrations, fh, gn and gb. Only the gb starter passes a
      // number, 0.3f, in the two-argument form also used for tutorial health and hide master.
      audioEffectManager.RegisterEffect(CastStartEvent.LEVEL_SEAL_SHOWN, new AudioStarter<AudioEffect>(StringTable.fh()));
      audioEffectManager.RegisterEffect(CastStartEvent.LEVEL_SEAL_SHOWN, new AudioStarter<AudioEffect>(StringTable.gn()));
      audioEffectManager.RegisterEffect(CastStartEvent.LEVEL_SEAL_SHOWN, new AudioStarter<AudioEffect>(StringTable.gb(), 0.3f));
      // Light and heavy tutorial lightning play fj and fK. fj is also the undo-cast sound.
      audioEffectManager.RegisterEffect(CastStartEvent.TUTORIAL_LIGHTNING_LIGHT, new AudioStarter<AudioEffect>(StringTable.fj()));
      audioEffectManager.RegisterEffect(CastStartEvent.TUTORIAL_LIGHTNING_HEAVY, new AudioStarter<AudioEffect>(StringTable.fK()));
      audioEffectManager.RegisterEffect(CastStartEvent.TUTORIAL_SPAWN_BRICK, new AudioStarter<AudioEffect>(StringTable.Gu()));
      audioEffectManager.RegisterEffect(CastStartEvent.TUTORIAL_SHOW_HEALTH, new AudioStarter<AudioEffect>(StringTable.Gx(), 0.3f));
      audioEffectManager.RegisterEffect(CastStartEvent.TUTORIAL_SHOW_UNDO_BUTTON, new AudioStarter<AudioEffect>(StringTable.ge()));
      audioEffectManager.RegisterEffect(CastStartEvent.TUTORIAL_SHOW_MASTER, new AudioStarter<AudioEffect>(StringTable.ge()));
      audioEffectManager.RegisterEffect(CastStartEvent.TUTORIAL_HIDE_MASTER, new AudioStarter<AudioEffect>(StringTable.ge(), 0.3f));
      // The outfit-change loop runs on ga, and its stop adds Gx and Gu after the stop effect,
      // giving three registrations on STOP_CHANGE_OUTFIT.
      audioEffectManager.RegisterEffect(CastStartEvent.START_CHANGE_OUTFIT, new AudioStarter<StartLoopedAudioEffect>(StringTable.ga()));
      audioEffectManager.RegisterEffect(CastStartEvent.STOP_CHANGE_OUTFIT, new AudioStarter<StopLoopedAudioEffect>(StringTable.ga()));
      audioEffectManager.RegisterEffect(CastStartEvent.STOP_CHANGE_OUTFIT, new AudioStarter<AudioEffect>(StringTable.Gx()));
      audioEffectManager.RegisterEffect(CastStartEvent.STOP_CHANGE_OUTFIT, new AudioStarter<AudioEffect>(StringTable.Gu()));
      // Purchase, button down and tap use gS, gR and gV. gV is also the lock-chain destroy sound.
      audioEffectManager.RegisterEffect(ShopEvent.PURCHASE, new AudioStarter<AudioEffect>(StringTable.gS()));
      audioEffectManager.RegisterEffect(GameEvent.BUTTON_DOWN, new AudioStarter<AudioEffect>(StringTable.gR()));
      audioEffectManager.RegisterEffect(GameEvent.TAP, new AudioStarter<AudioEffect>(StringTable.gV()));
      audioEffectManager.RegisterEffect(AudioEvents.INIT, new AudioStarter<AudioEffect>(StringTable.gW()));
      audioEffectManager.RegisterEffect(GameEvent.SELECTABLE_SHOP_ITEM_EQUIPPED, new AudioStarter<AudioEffect>(StringTable.HA()));
      // Mana depleted and extra mana play the neighbouring keys gY and gZ.
      audioEffectManager.RegisterEffect(CastStartEvent.MANA_DEPLETED, new AudioStarter<AudioEffect>(StringTable.gY()));
      audioEffectManager.RegisterEffect(AudioEvents.EXTRA_MANA, new AudioStarter<AudioEffect>(StringTable.gZ()));
      // The PVP countdown and results follow the last thirteen clip entries in order, one key per
      // event with no shared keys.
      audioEffectManager.RegisterEffect(CastStartEvent.PVP_START_01, new AudioStarter<AudioEffect>(StringTable.hP()));
      audioEffectManager.RegisterEffect(CastStartEvent.PVP_START_02, new AudioStarter<AudioEffect>(StringTable.hQ()));
      audioEffectManager.RegisterEffect(CastStartEvent.PVP_START_03, new AudioStarter<AudioEffect>(StringTable.hR()));
      audioEffectManager.RegisterEffect(CastStartEvent.PVP_START_GO, new AudioStarter<AudioEffect>(StringTable.hS()));
      audioEffectManager.RegisterEffect(CastStartEvent.PVP_OVER_01, new AudioStarter<AudioEffect>(StringTable.hT()));
      audioEffectManager.RegisterEffect(CastStartEvent.PVP_OVER_02, new AudioStarter<AudioEffect>(StringTable.hU()));
      audioEffectManager.RegisterEffect(CastStartEvent.PVP_OVER_03, new AudioStarter<AudioEffect>(StringTable.hV()));
      audioEffectManager.RegisterEffect(CastStartEvent.PVP_OVER_04, new AudioStarter<AudioEffect>(StringTable.hW()));
      audioEffectManager.RegisterEffect(CastStartEvent.PVP_OVER_05, new AudioStarter<AudioEffect>(StringTable.hX()));
      audioEffectManager.RegisterEffect(CastStartEvent.PVP_OVER_06, new AudioStarter<AudioEffect>(StringTable.hY()));
      audioEffectManager.RegisterEffect(CastStartEvent.PVP_OVER_07, new AudioStarter<AudioEffect>(StringTable.hZ()));
      audioEffectManager.RegisterEffect(CastStartEvent.PVP_OVER_08, new AudioStarter<AudioEffect>(StringTable.IA()));
      audioEffectManager.RegisterEffect(CastStartEvent.PVP_OVER_09, new AudioStarter<AudioEffect>(StringTable.IB()));
      // Closes the effect phase after every RegisterEffect call, in the same way that the earlier
      // Init ends the clip phase.
      audioEffectManager.Init();
    }
  }
}
