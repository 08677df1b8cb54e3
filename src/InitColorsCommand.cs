/*
 * Defines background, cloud, brick beam, checkpoint, sunray and friend-score colors for seven
 * numbered levels and a loop level. All eight ColorLevel objects are then added to the
 * ColorManager singleton. Every level stores its colors under the same string keys, except that
 * the loop level has no SUNRAYS. Neighbouring levels share colors so that their backgrounds join
 * up.
 */
using UnityEngine;

public class InitColorsCommand : G.StartupTask
{
	/// <summary>
	/// Passes null for both base arguments, as the other startup tasks do.
	/// </summary>
	public InitColorsCommand () : base(null, null) {}
	public override void Execute ()
	{
		//Level 0
		ColorLevel level0 = new ColorLevel("LEVEL_0");
		// Unity Color channels run from 0 to 1, and alpha defaults to 1 when only three arguments
		// are given. The values match 8-bit channels divided by 255; for example, 0.45490196 is
		// 116/255.
		level0.AddColor("BACKGROUND_BOTTOM", new Color(0.45490196f,0.5058824f,0.827451f));
		level0.AddColor("BACKGROUND_TOP", new Color(0.42745098f,0.9411765f,0.99215686f));
		level0.AddColor("CLOUD_BACK", new Color(0.5803922f,0.75686276f,0.9372549f));
		level0.AddColor("CLOUD_FRONT", new Color(0.67058825f,0.7882353f,0.9490196f));
		// BRICK_BEAM and SUNRAYS are the only keys given an explicit alpha; BRICK_BEAM's alpha is
		// 0.28 here and falls to 0.2 and 0.14 in some later levels.
		level0.AddColor("BRICK_BEAM", new Color(0.83137256f,0.99607843f,1f,0.28f));
		level0.AddColor("CHECKPOINT", new Color(0.6313726f,0.9607843f,0.99215686f));
		level0.AddColor("SUNRAYS", new Color(0.7490196f,0.9764706f,1f,0.72f));
		// FRIEND_SCORES repeats the CHECKPOINT color in this level and in every later one.
		level0.AddColor("FRIEND_SCORES", new Color(0.6313726f,0.9607843f,0.99215686f));

		//Level 1
		ColorLevel level1 = new ColorLevel("LEVEL_1");
		// Each BACKGROUND_BOTTOM repeats the previous level's BACKGROUND_TOP; for example, level
		// 1's bottom equals level 0's top (0.42745098, 0.9411765, 0.99215686).
		level1.AddColor("BACKGROUND_BOTTOM", new Color(0.42745098f,0.9411765f,0.99215686f));
		level1.AddColor("BACKGROUND_TOP", new Color(0.36078432f,0.88235295f,0.5686275f));
		level1.AddColor("CLOUD_BACK", new Color(0.3882353f,0.9137255f,0.64705884f));
		level1.AddColor("CLOUD_FRONT", new Color(0.69803923f,1f,0.8627451f));
		level1.AddColor("BRICK_BEAM", new Color(0.8627451f,0.9843137f,0.94509804f,0.28f));
		level1.AddColor("CHECKPOINT", new Color(0.8156863f,1f,0.77254903f));
		// Same SUNRAYS color and alpha as level 0.
		level1.AddColor("SUNRAYS", new Color(0.7490196f,0.9764706f,1f,0.72f));
		level1.AddColor("FRIEND_SCORES", new Color(0.8156863f,1f,0.77254903f));

		//Level 2
		ColorLevel level2 = new ColorLevel("LEVEL_2");
		level2.AddColor("BACKGROUND_BOTTOM", new Color(0.36078432f,0.88235295f,0.5686275f));
		level2.AddColor("BACKGROUND_TOP", new Color(1f,0.8784314f,0.45490196f));
		level2.AddColor("CLOUD_BACK", new Color(0.34901962f,0.85490197f,0.5254902f));
		level2.AddColor("CLOUD_FRONT", new Color(0.81960785f,0.92941177f,0.56078434f));
		level2.AddColor("BRICK_BEAM", new Color(1f,1f,0.8627451f,0.28f));
		level2.AddColor("CHECKPOINT", new Color(0.99607843f,1f,0.7019608f));
		// SUNRAYS alpha changes from level to level: 0.72, 0.72, 0.49, 0.17, 0.36, 0.72 and 0.36.
		level2.AddColor("SUNRAYS", new Color(0.9843137f,1f,0.7490196f,0.49f));
		level2.AddColor("FRIEND_SCORES", new Color(0.99607843f,1f,0.7019608f));

		//Level 3
		ColorLevel level3 = new ColorLevel("LEVEL_3");
		level3.AddColor("BACKGROUND_BOTTOM", new Color(1f,0.8784314f,0.45490196f));
		level3.AddColor("BACKGROUND_TOP", new Color(0.9607843f,0.65882355f,0.3372549f));
		level3.AddColor("CLOUD_BACK", new Color(0.99215686f,0.6784314f,0.3372549f));
		level3.AddColor("CLOUD_FRONT", new Color(0.95686275f,0.84705883f,0.54901963f));
		level3.AddColor("BRICK_BEAM", new Color(0.99607843f,1f,0.9098039f,0.2f));
		level3.AddColor("CHECKPOINT", new Color(1f,0.9411765f,0.7372549f));
		level3.AddColor("SUNRAYS", new Color(0.9843137f,1f,0.7490196f,0.17f));
		level3.AddColor("FRIEND_SCORES", new Color(1f,0.9411765f,0.7372549f));

		//Level 4
		ColorLevel level4 = new ColorLevel("LEVEL_4");
		level4.AddColor("BACKGROUND_BOTTOM", new Color(0.9607843f,0.65882355f,0.3372549f));
		level4.AddColor("BACKGROUND_TOP", new Color(0.9647059f,0.2901961f,0.48235294f));
		level4.AddColor("CLOUD_BACK", new Color(0.9647059f,0.50980395f,0.32941177f));
		level4.AddColor("CLOUD_FRONT", new Color(0.99215686f,0.73333335f,0.42745098f));
		level4.AddColor("BRICK_BEAM", new Color(1f,0.9529412f,0.83137256f,0.14f));
		level4.AddColor("CHECKPOINT", new Color(1f,0.8039216f,0.42352942f));
		level4.AddColor("SUNRAYS", new Color(1f,0.94509804f,0.827451f,0.36f));
		level4.AddColor("FRIEND_SCORES", new Color(1f,0.8039216f,0.42352942f));

		//Level 5
		ColorLevel level5 = new ColorLevel("LEVEL_5");
		// Level 5 breaks the bottom-to-top chain: its BACKGROUND_TOP repeats level 4's top, while
		// its bottom is a new color with every channel lower.
		level5.AddColor("BACKGROUND_BOTTOM", new Color(0.7490196f,0.07450981f,0.3137255f));
		level5.AddColor("BACKGROUND_TOP", new Color(0.9647059f,0.2901961f,0.48235294f));
		level5.AddColor("CLOUD_BACK", new Color(0.6039216f,0.17254902f,0.3764706f));
		level5.AddColor("CLOUD_FRONT", new Color(0.8235294f,0.20392157f,0.48235294f));
		level5.AddColor("BRICK_BEAM", new Color(1f,0.83137256f,0.9019608f,0.28f));
		level5.AddColor("CHECKPOINT", new Color(0.972549f,0.49803922f,0.53333336f));
		level5.AddColor("SUNRAYS", new Color(0.9882353f,0.45490196f,0.5176471f,0.72f));
		level5.AddColor("FRIEND_SCORES", new Color(0.972549f,0.49803922f,0.53333336f));

		//Level 6
		ColorLevel level6 = new ColorLevel("LEVEL_6");
		// Level 6 starts from the top color shared by levels 4 and 5.
		level6.AddColor("BACKGROUND_BOTTOM", new Color(0.9647059f,0.2901961f,0.48235294f));
		level6.AddColor("BACKGROUND_TOP", new Color(0.08235294f,0.12156863f,0.31764707f));
		level6.AddColor("CLOUD_BACK", new Color(0.85490197f,0.2f,0.39215687f));
		// CLOUD_FRONT, CHECKPOINT and FRIEND_SCORES share one color in this level.
		level6.AddColor("CLOUD_FRONT", new Color(0.99215686f,0.29803923f,0.39607844f));
		level6.AddColor("BRICK_BEAM", new Color(1f,0.827451f,0.8745098f,0.14f));
		level6.AddColor("CHECKPOINT", new Color(0.99215686f,0.29803923f,0.39607844f));
		level6.AddColor("SUNRAYS", new Color(0.9843137f,0.5176471f,0.65882355f,0.36f));
		level6.AddColor("FRIEND_SCORES", new Color(0.99215686f,0.29803923f,0.39607844f));

		//Loop level
		ColorLevel levelUniverse = new ColorLevel("LEVEL_LOOP");
		// The loop level's bottom continues from level 6's top.
		levelUniverse.AddColor("BACKGROUND_BOTTOM", new Color(0.08235294f,0.12156863f,0.31764707f));
		levelUniverse.AddColor("BACKGROUND_TOP", new Color(0.050980393f,0.2901961f,0.36078432f));
		levelUniverse.AddColor("CLOUD_BACK", new Color(0.21176471f,0.76862746f,0.9098039f));
		levelUniverse.AddColor("CLOUD_FRONT", new Color(0.21176471f,0.6039216f,0.80784315f));
		levelUniverse.AddColor("BRICK_BEAM", new Color(0.7647059f,0.94509804f,1f,0.14f));
		levelUniverse.AddColor("CHECKPOINT", new Color(0.43137255f,0.8666667f,0.9764706f));
		// No SUNRAYS color is added for the loop level, unlike the seven levels before it.
		levelUniverse.AddColor("FRIEND_SCORES", new Color(0.43137255f,0.8666667f,0.9764706f));

		// Levels are added in the order they were built: level 0 through level 6, then the loop
		// level.
		Singleton<ColorManager>.Instance.AddColorLevel(level0);
		Singleton<ColorManager>.Instance.AddColorLevel(level1);
		Singleton<ColorManager>.Instance.AddColorLevel(level2);
		Singleton<ColorManager>.Instance.AddColorLevel(level3);
		Singleton<ColorManager>.Instance.AddColorLevel(level4);
		Singleton<ColorManager>.Instance.AddColorLevel(level5);
		Singleton<ColorManager>.Instance.AddColorLevel(level6);
		Singleton<ColorManager>.Instance.AddColorLevel(levelUniverse);
	}
}
