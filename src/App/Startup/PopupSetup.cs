/*
 * Builds the popup system at startup. It instantiates a prefab loaded from Resources and keeps it
 * alive across scene loads. It finds one child object in it and hands that object to the
 * PopupManager singleton as its layer. It then registers a fixed list of popups by string pairs
 * and finally calls Init. The layer is assigned before any registration and Init runs last, so
 * registration and initialisation always see a layer already set.
 */
using System;
using UnityEngine;
using Strings;

namespace App.Startup {
/// <summary>
/// Registers popups ups to the PopupManager.
/// </summary>
public class PopupSetup : G.StartupTask {
  /// <summary>
  /// Passes null for both base constructor arguments; all work happens in Execute.
  /// </summary>
  public PopupSetup () : base(null, null) {
  }

  public override void Execute () {
	     // Resources.Load returns an Object, and the explicit cast requires the loaded asset to be
	     // a GameObject, or the cast throws. What gets registered and shown afterwards is this new
	     // clone, not the asset itself.
	     GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(Resources.Load(StringTable.jB(), typeof(GameObject)));
      // Unity's DontDestroyOnLoad keeps the clone, and so the layer found inside it, alive when
      // scenes change.
      UnityEngine.Object.DontDestroyOnLoad(gameObject);

      // Transform.Find returns null when no child matches, so a missing child makes the
      // .gameObject access throw a NullReferenceException here.
      GameObject layer = gameObject.transform.Find(StringTable.jb()).gameObject;

      // Set before any RegisterPopup or Init call below.
      Singleton<PopupManager>.Instance.layer = layer;

      Singleton<PopupManager>.Instance.RegisterPopup(StringTable.jC(), StringTable.jc(), false);
      Singleton<PopupManager>.Instance.RegisterPopup(StringTable.jD(), StringTable.jd(), false);
      // The only registration that passes true as the third argument; all the others pass false.
      Singleton<PopupManager>.Instance.RegisterPopup(StringTable.jE(), StringTable.je(), true);
      Singleton<PopupManager>.Instance.RegisterPopup(StringTable.jF(), StringTable.jf(), false);
      Singleton<PopupManager>.Instance.RegisterPopup(StringTable.jG(), StringTable.jg(), false);
      Singleton<PopupManager>.Instance.RegisterPopup(StringTable.jH(), StringTable.jh(), false);
      Singleton<PopupManager>.Instance.RegisterPopup(StringTable.jI(), StringTable.ji(), false);
      Singleton<PopupManager>.Instance.RegisterPopup(StringTable.jJ(), StringTable.jj(), false);
      Singleton<PopupManager>.Instance.RegisterPopup(StringTable.jK(), StringTable.jk(), false);
      Singleton<PopupManager>.Instance.RegisterPopup(StringTable.jL(), StringTable.jl(), false);
      Singleton<PopupManager>.Instance.RegisterPopup(StringTable.jM(), StringTable.jm(), false);
      Singleton<PopupManager>.Instance.RegisterPopup(StringTable.jN(), StringTable.jn(), false);
      Singleton<PopupManager>.Instance.RegisterPopup(StringTable.jO(), StringTable.jo(), false);
      Singleton<PopupManager>.Instance.RegisterPopup(StringTable.jP(), StringTable.jp(), false);
      Singleton<PopupManager>.Instance.RegisterPopup(StringTable.jQ(), StringTable.jq(), false);
      Singleton<PopupManager>.Instance.RegisterPopup(StringTable.jR(), StringTable.jr(), false);
      Singleton<PopupManager>.Instance.RegisterPopup(StringTable.jS(), StringTable.js(), false);
      Singleton<PopupManager>.Instance.RegisterPopup(StringTable.jT(), StringTable.jt(), false);
      Singleton<PopupManager>.Instance.RegisterPopup(StringTable.jU(), StringTable.ju(), false);
      // Called only after the layer and all nineteen registrations are in place.
      Singleton<PopupManager>.Instance.Init();
  }
}
}
