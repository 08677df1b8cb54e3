using System.Collections.Generic;

using UnityEngine;

using G;
using C;
using App.Definitions;
using Strings;

namespace App.Startup
{
  /// <summary>
  /// <c>AudioRegistrar</c> is used to register and configure all the audio in the
  /// game.
  /// </summary>

  public class AudioRegistrar : r
  {
    /// <summary>
    /// Base class r receives null for both constructor arguments; this registrar adds nothing
    /// beyond what Execute does.
    /// </summary>
    public AudioRegistrar()
      : base(null, null)
    {
    }

    /// <summary>
    /// Runs two phases in a fixed order: every clip is registered with AudioManager and
    /// AudioManager.Init is called, then effects are bound to events and AudioEffectManager.Init is
    /// called. Effects refer to clips only by the key strings registered in the first phase, so an
    /// effect whose key was never passed to RegisterAudio has no matching clip.
    /// </summary>
    public override void Execute()
    {
      // Both managers are reached through Singleton<T>.Instance, so this method configures
      // process-wide state. Running it a second time repeats every registration against the same
      // instances.
      AudioManager audioManager = Singleton<AudioManager>.Instance;
      // Each R pairs two StringTable values, and the first one is the key that the effects in the
      // second phase pass to Z or z. When only two arguments are given, the remaining settings
      // keep the defaults of R's constructor.
      audioManager.RegisterAudio(new R(StringTable.Gi(), StringTable.GJ()));
      audioManager.RegisterAudio(new R(StringTable.Gj(), StringTable.GK()));
      audioManager.RegisterAudio(new R(StringTable.Gk(), StringTable.GL()));
      audioManager.RegisterAudio(new R(StringTable.Gl(), StringTable.GM()));
      audioManager.RegisterAudio(new R(StringTable.Gm(), StringTable.GN()));
      audioManager.RegisterAudio(new R(StringTable.fI(), StringTable.Gn()));
      audioManager.RegisterAudio(new R(StringTable.fh(), StringTable.GO()));
      audioManager.RegisterAudio(new R(StringTable.Go(), StringTable.GP()));
      audioManager.RegisterAudio(new R(StringTable.Gp(), StringTable.GQ()));
      audioManager.RegisterAudio(new R(StringTable.Gq(), StringTable.GR()));
      audioManager.RegisterAudio(new R(StringTable.Gr(), StringTable.GS()));
      audioManager.RegisterAudio(new R(StringTable.Gs(), StringTable.GT()));
      audioManager.RegisterAudio(new R(StringTable.Gt(), StringTable.GU()));
      audioManager.RegisterAudio(new R(StringTable.Gu(), StringTable.GV()));
      audioManager.RegisterAudio(new R(StringTable.fi(), StringTable.Gv()));
      audioManager.RegisterAudio(new R(StringTable.fJ(), StringTable.GW()));
      audioManager.RegisterAudio(new R(StringTable.fj(), StringTable.Gw()));
      audioManager.RegisterAudio(new R(StringTable.fK(), StringTable.GX()));
      audioManager.RegisterAudio(new R(StringTable.Gx(), StringTable.GY()));
      audioManager.RegisterAudio(new R(StringTable.Gy(), StringTable.GZ()));
      audioManager.RegisterAudio(new R(StringTable.Gz(), StringTable.gA()));
      audioManager.RegisterAudio(new R(StringTable.ga(), StringTable.gB()));
      audioManager.RegisterAudio(new R(StringTable.gb(), StringTable.gC()));
      audioManager.RegisterAudio(new R(StringTable.gc(), StringTable.gD()));
      audioManager.RegisterAudio(new R(StringTable.gd(), StringTable.gE()));
      // This entry passes 1f, 1f, 1 explicitly where most entries rely on defaults. The same
      // trailing triple appears on several later entries, so entries with and without it are not
      // interchangeable if the defaults of R differ.
      audioManager.RegisterAudio(new R(StringTable.ge(), StringTable.gF(), 1f, 1f, 1));
      audioManager.RegisterAudio(new R(StringTable.gf(), StringTable.gG()));
      audioManager.RegisterAudio(new R(StringTable.gg(), StringTable.gH()));
      audioManager.RegisterAudio(new R(StringTable.gh(), StringTable.gI()));
      audioManager.RegisterAudio(new R(StringTable.gi(), StringTable.gJ(), 1f, 1f, 1));
      audioManager.RegisterAudio(new R(StringTable.gj(), StringTable.gK(), 1f, 1f, 1));
      audioManager.RegisterAudio(new R(StringTable.gk(), StringTable.gL()));
      audioManager.RegisterAudio(new R(StringTable.gl(), StringTable.gM(), 1f, 1f, 1));
      audioManager.RegisterAudio(new R(StringTable.gm(), StringTable.gN()));
      audioManager.RegisterAudio(new R(StringTable.gn(), StringTable.gO()));
      audioManager.RegisterAudio(new R(StringTable.go(), StringTable.gP()));
      audioManager.RegisterAudio(new R(StringTable.gp(), StringTable.gQ(), 1f, 1f, 1));
      // This entry reuses the second value from the entry for fh (GO) under its own key gq, with
      // 0.5f and 1.6f instead of the defaults. The same source therefore gets a second
      // registration with different settings. GameEvent.FIREWORKS is bound to this gq key further
      // down.
      audioManager.RegisterAudio(new R(StringTable.gq(), StringTable.GO(), 0.5f, 1.6f));
      audioManager.RegisterAudio(new R(StringTable.gR(), StringTable.gr()));
      audioManager.RegisterAudio(new R(StringTable.gS(), StringTable.gs()));
      audioManager.RegisterAudio(new R(StringTable.gT(), StringTable.gt()));
      audioManager.RegisterAudio(new R(StringTable.gU(), StringTable.gu()));
      audioManager.RegisterAudio(new R(StringTable.gV(), StringTable.gv()));
      audioManager.RegisterAudio(new R(StringTable.gW(), StringTable.gw()));
      audioManager.RegisterAudio(new R(StringTable.gX(), StringTable.gx()));
      audioManager.RegisterAudio(new R(StringTable.gY(), StringTable.gy()));
      audioManager.RegisterAudio(new R(StringTable.gZ(), StringTable.gz()));
      audioManager.RegisterAudio(new R(StringTable.HA(), StringTable.Ha()));
      audioManager.RegisterAudio(new R(StringTable.HB(), StringTable.Hb()));
      audioManager.RegisterAudio(new R(StringTable.HC(), StringTable.Hc()));
      audioManager.RegisterAudio(new R(StringTable.HD(), StringTable.Hd()));
      audioManager.RegisterAudio(new R(StringTable.HE(), StringTable.He()));
      audioManager.RegisterAudio(new R(StringTable.HF(), StringTable.Hf()));
      audioManager.RegisterAudio(new R(StringTable.HG(), StringTable.Hg()));
      audioManager.RegisterAudio(new R(StringTable.HH(), StringTable.Hh()));
      audioManager.RegisterAudio(new R(StringTable.HI(), StringTable.Hi()));
      audioManager.RegisterAudio(new R(StringTable.HJ(), StringTable.Hj()));
      audioManager.RegisterAudio(new R(StringTable.HK(), StringTable.Hk()));
      audioManager.RegisterAudio(new R(StringTable.HL(), StringTable.Hl()));
      audioManager.RegisterAudio(new R(StringTable.HM(), StringTable.Hm()));
      audioManager.RegisterAudio(new R(StringTable.HN(), StringTable.Hn()));
      audioManager.RegisterAudio(new R(StringTable.HO(), StringTable.Ho()));
      audioManager.RegisterAudio(new R(StringTable.HP(), StringTable.Hp()));
      // The block from HQ to hA all pass 1f, 1f, 1. The tutorial and introduction effects below
      // pick their keys from this block.
      audioManager.RegisterAudio(new R(StringTable.HQ(), StringTable.Hq(), 1f, 1f, 1));
      audioManager.RegisterAudio(new R(StringTable.HR(), StringTable.Hr(), 1f, 1f, 1));
      audioManager.RegisterAudio(new R(StringTable.HS(), StringTable.Hs(), 1f, 1f, 1));
      audioManager.RegisterAudio(new R(StringTable.HT(), StringTable.Ht(), 1f, 1f, 1));
      audioManager.RegisterAudio(new R(StringTable.HU(), StringTable.Hu(), 1f, 1f, 1));
      audioManager.RegisterAudio(new R(StringTable.HV(), StringTable.Hv(), 1f, 1f, 1));
      audioManager.RegisterAudio(new R(StringTable.HW(), StringTable.Hw(), 1f, 1f, 1));
      audioManager.RegisterAudio(new R(StringTable.HX(), StringTable.Hx(), 1f, 1f, 1));
      audioManager.RegisterAudio(new R(StringTable.HY(), StringTable.Hy(), 1f, 1f, 1));
      audioManager.RegisterAudio(new R(StringTable.HZ(), StringTable.Hz(), 1f, 1f, 1));
      audioManager.RegisterAudio(new R(StringTable.hA(), StringTable.ha(), 1f, 1f, 1));
      audioManager.RegisterAudio(new R(StringTable.hB(), StringTable.hb()));
      audioManager.RegisterAudio(new R(StringTable.hC(), StringTable.hc()));
      audioManager.RegisterAudio(new R(StringTable.hD(), StringTable.hd()));
      audioManager.RegisterAudio(new R(StringTable.hE(), StringTable.he()));
      audioManager.RegisterAudio(new R(StringTable.hF(), StringTable.hf()));
      audioManager.RegisterAudio(new R(StringTable.hG(), StringTable.hg()));
      audioManager.RegisterAudio(new R(StringTable.hH(), StringTable.hh()));
      audioManager.RegisterAudio(new R(StringTable.hI(), StringTable.hi()));
      audioManager.RegisterAudio(new R(StringTable.hJ(), StringTable.hj()));
      audioManager.RegisterAudio(new R(StringTable.hK(), StringTable.hk()));
      audioManager.RegisterAudio(new R(StringTable.hL(), StringTable.hl()));
      audioManager.RegisterAudio(new R(StringTable.hM(), StringTable.hm()));
      audioManager.RegisterAudio(new R(StringTable.hN(), StringTable.hn()));
      audioManager.RegisterAudio(new R(StringTable.hO(), StringTable.ho()));
      audioManager.RegisterAudio(new R(StringTable.hP(), StringTable.hp()));
      audioManager.RegisterAudio(new R(StringTable.hQ(), StringTable.hq()));
      audioManager.RegisterAudio(new R(StringTable.hR(), StringTable.hr()));
      audioManager.RegisterAudio(new R(StringTable.hS(), StringTable.hs()));
      audioManager.RegisterAudio(new R(StringTable.hT(), StringTable.ht()));
      audioManager.RegisterAudio(new R(StringTable.hU(), StringTable.hu()));
      audioManager.RegisterAudio(new R(StringTable.hV(), StringTable.hv()));
      audioManager.RegisterAudio(new R(StringTable.hW(), StringTable.hw()));
      audioManager.RegisterAudio(new R(StringTable.hX(), StringTable.hx()));
      audioManager.RegisterAudio(new R(StringTable.hY(), StringTable.hy()));
      audioManager.RegisterAudio(new R(StringTable.hZ(), StringTable.hz()));
      audioManager.RegisterAudio(new R(StringTable.IA(), StringTable.Ia()));
      audioManager.RegisterAudio(new R(StringTable.IB(), StringTable.Ib()));
      // Must run after the last RegisterAudio call and before any effect is bound. Clips
      // registered after this line are outside whatever Init prepares.
      audioManager.Init();

      AudioEffectManager audioEffectManager = Singleton<AudioEffectManager>.Instance;
      // BRICK_PLACED is the only binding that also passes a list of strings, built from fL. Its
      // null third argument leaves that slot empty.
      audioEffectManager.RegisterEffect(GameEvent.BRICK_PLACED, new Z<BrickPlacedAudioEffect>(StringTable.fI()), null, new List<string> { StringTable.fL() });
      // Each z effect takes an array of keys rather than the single key a Z effect takes. The COIN
      // array holds four keys, from Go to Gr.
      audioEffectManager.RegisterEffect(GameEvent.COIN, new z<AudioEffect>(new string[] { StringTable.Go(), StringTable.Gp(), StringTable.Gq(), StringTable.Gr() }));
      // Going by the positional pattern of the other Z calls, the arguments are key, delay, pitch,
      // loop and volume. Here that reads as no delay, pitch 1, not looped and volume 0.2. The same
      // 0.2 value is used for the menu and mission swooshes below.
      audioEffectManager.RegisterEffect(GameEvent.ROTATE, new Z<AudioEffect>(StringTable.gk(), 0f, 1f, false, 0.2f));
      audioEffectManager.RegisterEffect(GameEvent.BRICK_DROPPED, new Z<AudioEffect>(StringTable.Gs()));
      audioEffectManager.RegisterEffect(GameEvent.BRICK_DISCARDED, new Z<AudioEffect>(StringTable.Gs()));
      audioEffectManager.RegisterEffect(GameEvent.POWERUP_ACQUIRED, new Z<AudioEffect>(StringTable.Gt()));
      audioEffectManager.RegisterEffect(w.MINIBASE_SPAWNED, new Z<AudioEffect>(StringTable.Gu()));
      audioEffectManager.RegisterEffect(w.BIRD_SPAWNED, new Z<AudioEffect>(StringTable.Gu()));
      audioEffectManager.RegisterEffect(GameEvent.BRICK_CHANGED, new Z<AudioEffect>(StringTable.Gu()));
      audioEffectManager.RegisterEffect(w.MINIBASE_VINE_PIECE_SPAWNED, new Z<AudioEffect>(StringTable.gl()));
      audioEffectManager.RegisterEffect(w.MINIBASE_VINE_TOP_SPAWNED, new Z<AudioEffect>(StringTable.Gu()));
      // POWER_UP_CAST_STARTED gets two registrations, a CastAudioEffect and a z array. Several
      // effects can therefore hang on one event, and both are kept.
      audioEffectManager.RegisterEffect(CastStartEvent.POWER_UP_CAST_STARTED, new r<CastAudioEffect>());
      audioEffectManager.RegisterEffect(CastStartEvent.POWER_UP_CAST_STARTED, new z<AudioEffect>(new string[] { StringTable.hJ(), StringTable.hM(), StringTable.hN(), StringTable.HB(), StringTable.HC() }, 0f, 1.13f));
      audioEffectManager.RegisterEffect(CastStartEvent.UNDO_CAST_STARTED, new Z<AudioEffect>(StringTable.fj()));
      // All three ANIMATION registrations use the same event and are told apart only by the
      // trailing StringTable argument (IC, Ic, ID). Dropping or duplicating that argument would
      // merge their triggers.
      audioEffectManager.RegisterEffect(NamedEvent.ANIMATION, new z<AudioEffect>(new string[] { StringTable.hK(), StringTable.hL(), StringTable.hM(), StringTable.hN(), StringTable.HB(), StringTable.HC(), StringTable.HD() }, 0f, 1.13f, 1f), StringTable.IC());
      audioEffectManager.RegisterEffect(NamedEvent.ANIMATION, new z<AudioEffect>(new string[] { StringTable.hE(), StringTable.hF(), StringTable.hG(), StringTable.hI() }, 0f, 1.13f, 1f), StringTable.Ic());
      audioEffectManager.RegisterEffect(NamedEvent.ANIMATION, new z<AudioEffect>(new string[] { StringTable.hA(), StringTable.hB(), StringTable.hD() }, 0f, 1.13f, 1f), StringTable.ID());
      // Introduction voices use pitch 1.13 and a final 0.67. FEED_FORWARD_START and LAUGH_START
      // also wait 0.3 before playing, so they fall behind the 0-delay ge cue on the same event.
      audioEffectManager.RegisterEffect(IntroductionEventType.LIGHTNING_START, new z<AudioEffect>(new string[] { StringTable.HE(), StringTable.HF(), StringTable.HG(), StringTable.HH(), StringTable.HI() }, 0f, 1.13f, 0.67f));
      audioEffectManager.RegisterEffect(IntroductionEventType.LIGHTNING_START, new Z<AudioEffect>(StringTable.gg()));
      audioEffectManager.RegisterEffect(IntroductionEventType.FEED_FORWARD_START, new Z<AudioEffect>(StringTable.ge()));
      audioEffectManager.RegisterEffect(IntroductionEventType.FEED_FORWARD_START, new z<AudioEffect>(new string[] { StringTable.HJ(), StringTable.HK(), StringTable.HL() }, 0.3f, 1.13f, 0.67f));
      audioEffectManager.RegisterEffect(IntroductionEventType.LAUGH_START, new z<AudioEffect>(new string[] { StringTable.HM(), StringTable.HN(), StringTable.HO(), StringTable.HP() }, 0.3f, 1.15f, 0.67f));
      // TUTORIAL_SHOW_MASTER, TUTORIAL_SPAWN_BRICK and TUTORIAL_HIDE_MASTER are each registered
      // again further down with a different clip. Each event fires both of its effects.
      audioEffectManager.RegisterEffect(CastStartEvent.TUTORIAL_SHOW_MASTER, new Z<AudioEffect>(StringTable.HQ(), 0f, 1.5f, false, 0.67f));
      audioEffectManager.RegisterEffect(CastStartEvent.TUTORIAL_SPAWN_BRICK, new Z<AudioEffect>(StringTable.HS(), 0f, 1.5f, false, 0.67f));
      audioEffectManager.RegisterEffect(CastStartEvent.TUTORIAL_REMOVE_BRICKS, new Z<AudioEffect>(StringTable.HS(), 0f, 1.5f, false, 0.67f));
      audioEffectManager.RegisterEffect(CastStartEvent.TUTORIAL_HIDE_MASTER, new z<AudioEffect>(new string[] { StringTable.HX(), StringTable.HV() }, 0f, 1.5f, 0.67f));
      audioEffectManager.RegisterEffect(IntroductionEventType.ZAPPED, new Z<AudioEffect>(StringTable.hO()));
      audioEffectManager.RegisterEffect(IntroductionEventType.BIRD_SQUAWK, new Z<AudioEffect>(StringTable.gi()));
      audioEffectManager.RegisterEffect(IntroductionEventType.BIRD_HIT, new Z<AudioEffect>(StringTable.gj()));
      // The fourth argument is true only here among single-key effects, so checkpoint audio is the
      // only Z effect with that flag set.
      audioEffectManager.RegisterEffect(GameEvent.CHECKPOINT_REACHED, new Z<AudioEffect>(StringTable.Gy(), 0f, 1f, true));
      audioEffectManager.RegisterEffect(GameEvent.EXTRA_LIFE, new Z<AudioEffect>(StringTable.Gx()));
      // Start and stop loop effects must use the same key (gf here). A stop effect can only end a
      // loop that was started under its own key, so changing one key without the other leaves the
      // loop running. The same pairing holds for gm, gh and ga.
      audioEffectManager.RegisterEffect(CastStartEvent.START_COIN_LOOP, new Z<StartLoopedAudioEffect>(StringTable.gf()));
      audioEffectManager.RegisterEffect(CastStartEvent.STOP_COIN_LOOP, new Z<StopLoopedAudioEffect>(StringTable.gf()));
      // The trailing CastStartEvent.NATURAL argument limits this extra cue to that variant of
      // STOP_COIN_LOOP. The same argument appears on the STOP_HEAD_START cue.
      audioEffectManager.RegisterEffect(CastStartEvent.STOP_COIN_LOOP, new Z<AudioEffect>(StringTable.Gr()), CastStartEvent.NATURAL);
      audioEffectManager.RegisterEffect(GameEvent.ROOF_SPAWNED, new Z<AudioEffect>(StringTable.Gu()));
      audioEffectManager.RegisterEffect(GameEvent.GAME_OVER, new Z<AudioEffect>(StringTable.Gz()));
      // GAME_OVER uses ga through a RoofAudioEffect, while ga also serves as the outfit-change
      // loop key. Retuning that one clip changes both.
      audioEffectManager.RegisterEffect(GameEvent.GAME_OVER, new Z<RoofAudioEffect>(StringTable.ga()));
      audioEffectManager.RegisterEffect(GameEvent.ROOF_PLACED, new Z<AudioEffect>(StringTable.gb()));
      audioEffectManager.RegisterEffect(GameEvent.ROOF_PLACED, new Z<AudioEffect>(StringTable.gc()));
      audioEffectManager.RegisterEffect(GameEvent.BRICK_MOVED, new Z<AudioEffect>(StringTable.gd()));
      audioEffectManager.RegisterEffect(CastStartEvent.START_SCORE_LOOP, new Z<StartLoopedAudioEffect>(StringTable.gm()));
      audioEffectManager.RegisterEffect(CastStartEvent.STOP_SCORE_LOOP, new Z<StopLoopedAudioEffect>(StringTable.gm()));
      audioEffectManager.RegisterEffect(CastStartEvent.STOP_SCORE_LOOP, new Z<AudioEffect>(StringTable.gn()));
      audioEffectManager.RegisterEffect(CastStartEvent.STOP_SCORE_LOOP, new Z<AudioEffect>(StringTable.Gu()));
      audioEffectManager.RegisterEffect(CastStartEvent.SHOW_DRIFTING_MESSAGE, new Z<AudioEffect>(StringTable.ge()));
      audioEffectManager.RegisterEffect(CastStartEvent.HIDE_DRIFTING_MESSAGE, new Z<AudioEffect>(StringTable.ge()));
      audioEffectManager.RegisterEffect(CastStartEvent.SHOW_DRIFTING_MESSAGE_IN_MENU, new Z<AudioEffect>(StringTable.ge(), 0f, 1f, false, 0.2f));
      audioEffectManager.RegisterEffect(CastStartEvent.HIDE_DRIFTING_MESSAGE_IN_MENU, new Z<AudioEffect>(StringTable.ge(), 0f, 1f, false, 0.2f));
      audioEffectManager.RegisterEffect(CastStartEvent.PHOTO_FLASH, new Z<AudioEffect>(StringTable.go()));
      audioEffectManager.RegisterEffect(OpenRequestEvent.OPEN_PROMPT, new Z<AudioEffect>(StringTable.gW()));
      audioEffectManager.RegisterEffect(CastStartEvent.NOT_ENOUGH_COINS, new Z<AudioEffect>(StringTable.gW()));
      // This event is identified by a StringTable value rather than by a named constant.
      audioEffectManager.RegisterEffect(StringTable.Id(), new Z<AudioEffect>(StringTable.Gx()));
      audioEffectManager.RegisterEffect(GameEvent.START_HEAD_START, new Z<StartLoopedAudioEffect>(StringTable.gh()));
      audioEffectManager.RegisterEffect(GameEvent.STOP_HEAD_START, new Z<StopLoopedAudioEffect>(StringTable.gh()));
      audioEffectManager.RegisterEffect(GameEvent.STOP_HEAD_START, new Z<AudioEffect>(StringTable.fh()), CastStartEvent.NATURAL);
      audioEffectManager.RegisterEffect(GameEvent.START_GAME, new Z<AudioEffect>(StringTable.gp()));
      audioEffectManager.RegisterEffect(GameEvent.CLOSE_CURTAIN, new Z<AudioEffect>(StringTable.ge(), 0.1f, 1f, false, 0.2f));
      audioEffectManager.RegisterEffect(GameEvent.HIDE_LOGO, new Z<AudioEffect>(StringTable.gp()));
      audioEffectManager.RegisterEffect(GameEvent.SWOOSH, new Z<AudioEffect>(StringTable.ge(), 0f, 1f, false, 0.2f));
      audioEffectManager.RegisterEffect(GameEvent.FIREWORKS, new Z<AudioEffect>(StringTable.gq()));
      audioEffectManager.RegisterEffect(CastStartEvent.LOCK_BODY_DESTROY, new Z<AudioEffect>(StringTable.Gu()));
      audioEffectManager.RegisterEffect(CastStartEvent.LOCK_CHAIN_DESTROY, new Z<AudioEffect>(StringTable.gV()));
      audioEffectManager.RegisterEffect(CastStartEvent.WORLD_UNLOCKED, new Z<AudioEffect>(StringTable.gb()));
      audioEffectManager.RegisterEffect(CastStartEvent.SHOW_MISSION, new Z<AudioEffect>(StringTable.ge(), 0f, 1f, false, 0.2f));
      // The hide cues wait 0.25 s while the show cues start at 0. With a 0.25 s delay, the hide
      // swoosh starts a quarter second after the event.
      audioEffectManager.RegisterEffect(CastStartEvent.HIDE_MISSION, new Z<AudioEffect>(StringTable.ge(), 0.25f, 1f, false, 0.2f));
      audioEffectManager.RegisterEffect(CastStartEvent.SHOW_DIPLOMA, new Z<AudioEffect>(StringTable.ge(), 0f, 1f, false, 0.2f));
      audioEffectManager.RegisterEffect(CastStartEvent.HIDE_DIPLOMA, new Z<AudioEffect>(StringTable.ge(), 0.25f, 1f, false, 0.2f));
      audioEffectManager.RegisterEffect(StarEvent.SHOW_COMPLETED_CHECK, new Z<AudioEffect>(StringTable.gT()));
      audioEffectManager.RegisterEffect(StarEvent.CREATE_STAR, new Z<AudioEffect>(StringTable.gU()));
      audioEffectManager.RegisterEffect(GameEvent.STAR_SHOWN, new Z<AudioEffect>(StringTable.fI()));
      audioEffectManager.RegisterEffect(CastStartEvent.LEVEL_UP_START, new Z<AudioEffect>(StringTable.Gz()));
      audioEffectManager.RegisterEffect(CastStartEvent.LEVEL_SEAL_SHOWN, new Z<AudioEffect>(StringTable.fh()));
      audioEffectManager.RegisterEffect(CastStartEvent.LEVEL_SEAL_SHOWN, new Z<AudioEffect>(StringTable.gn()));
      // Three clips fire on LEVEL_SEAL_SHOWN. The third is delayed 0.3, which staggers it after
      // the first two.
      audioEffectManager.RegisterEffect(CastStartEvent.LEVEL_SEAL_SHOWN, new Z<AudioEffect>(StringTable.gb(), 0.3f));
      audioEffectManager.RegisterEffect(CastStartEvent.TUTORIAL_LIGHTNING_LIGHT, new Z<AudioEffect>(StringTable.fj()));
      audioEffectManager.RegisterEffect(CastStartEvent.TUTORIAL_LIGHTNING_HEAVY, new Z<AudioEffect>(StringTable.fK()));
      audioEffectManager.RegisterEffect(CastStartEvent.TUTORIAL_SPAWN_BRICK, new Z<AudioEffect>(StringTable.Gu()));
      audioEffectManager.RegisterEffect(CastStartEvent.TUTORIAL_SHOW_HEALTH, new Z<AudioEffect>(StringTable.Gx(), 0.3f));
      audioEffectManager.RegisterEffect(CastStartEvent.TUTORIAL_SHOW_UNDO_BUTTON, new Z<AudioEffect>(StringTable.ge()));
      audioEffectManager.RegisterEffect(CastStartEvent.TUTORIAL_SHOW_MASTER, new Z<AudioEffect>(StringTable.ge()));
      audioEffectManager.RegisterEffect(CastStartEvent.TUTORIAL_HIDE_MASTER, new Z<AudioEffect>(StringTable.ge(), 0.3f));
      audioEffectManager.RegisterEffect(CastStartEvent.START_CHANGE_OUTFIT, new Z<StartLoopedAudioEffect>(StringTable.ga()));
      audioEffectManager.RegisterEffect(CastStartEvent.STOP_CHANGE_OUTFIT, new Z<StopLoopedAudioEffect>(StringTable.ga()));
      audioEffectManager.RegisterEffect(CastStartEvent.STOP_CHANGE_OUTFIT, new Z<AudioEffect>(StringTable.Gx()));
      audioEffectManager.RegisterEffect(CastStartEvent.STOP_CHANGE_OUTFIT, new Z<AudioEffect>(StringTable.Gu()));
      audioEffectManager.RegisterEffect(ShopEvent.PURCHASE, new Z<AudioEffect>(StringTable.gS()));
      audioEffectManager.RegisterEffect(GameEvent.BUTTON_DOWN, new Z<AudioEffect>(StringTable.gR()));
      audioEffectManager.RegisterEffect(GameEvent.TAP, new Z<AudioEffect>(StringTable.gV()));
      audioEffectManager.RegisterEffect(Z.INIT, new Z<AudioEffect>(StringTable.gW()));
      audioEffectManager.RegisterEffect(GameEvent.SELECTABLE_SHOP_ITEM_EQUIPPED, new Z<AudioEffect>(StringTable.HA()));
      audioEffectManager.RegisterEffect(CastStartEvent.MANA_DEPLETED, new Z<AudioEffect>(StringTable.gY()));
      audioEffectManager.RegisterEffect(w.EXTRA_MANA, new Z<AudioEffect>(StringTable.gZ()));
      // The versus countdown and end-of-match events map one-to-one onto the consecutive keys from
      // hP to IB, all registered above. Adding a step means registering another clip first.
      audioEffectManager.RegisterEffect(CastStartEvent.PVP_START_01, new Z<AudioEffect>(StringTable.hP()));
      audioEffectManager.RegisterEffect(CastStartEvent.PVP_START_02, new Z<AudioEffect>(StringTable.hQ()));
      audioEffectManager.RegisterEffect(CastStartEvent.PVP_START_03, new Z<AudioEffect>(StringTable.hR()));
      audioEffectManager.RegisterEffect(CastStartEvent.PVP_START_GO, new Z<AudioEffect>(StringTable.hS()));
      audioEffectManager.RegisterEffect(CastStartEvent.PVP_OVER_01, new Z<AudioEffect>(StringTable.hT()));
      audioEffectManager.RegisterEffect(CastStartEvent.PVP_OVER_02, new Z<AudioEffect>(StringTable.hU()));
      audioEffectManager.RegisterEffect(CastStartEvent.PVP_OVER_03, new Z<AudioEffect>(StringTable.hV()));
      audioEffectManager.RegisterEffect(CastStartEvent.PVP_OVER_04, new Z<AudioEffect>(StringTable.hW()));
      audioEffectManager.RegisterEffect(CastStartEvent.PVP_OVER_05, new Z<AudioEffect>(StringTable.hX()));
      audioEffectManager.RegisterEffect(CastStartEvent.PVP_OVER_06, new Z<AudioEffect>(StringTable.hY()));
      audioEffectManager.RegisterEffect(CastStartEvent.PVP_OVER_07, new Z<AudioEffect>(StringTable.hZ()));
      audioEffectManager.RegisterEffect(CastStartEvent.PVP_OVER_08, new Z<AudioEffect>(StringTable.IA()));
      audioEffectManager.RegisterEffect(CastStartEvent.PVP_OVER_09, new Z<AudioEffect>(StringTable.IB()));
      // Must come after every RegisterEffect call. Effects registered afterwards are outside
      // whatever this Init prepares.
      audioEffectManager.Init();
    }
  }
}
