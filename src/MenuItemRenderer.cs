/*
 * Base renderer that postpones a menu item's setup until it can run. Init stores the item, and
 * Start strips UIPanels and marks the renderer visible. Setup happens only once Start has run and
 * either Init was called or initNeeded is false. Setup then calls _Init, sets the initialized
 * flag, calls SetData and raises OnReady, in that order. OnDestroy hands over to _Cleanup so
 * subclasses can unhook.
 */
using UnityEngine;

public class MenuItemRenderer : MonoBehaviour
{
    /// <summary>
    /// When false, Start can set up without Init, in which case SetData receives whatever _menuItem
    /// holds, possibly null.
    /// </summary>
    public bool initNeeded = true;

    //Fields.
    protected MenuItem _menuItem;

    private bool _initNeeded = false;
    private bool _visible = false;

    protected bool _inititialized
    {
        get { return _isInit; }
    }
    private bool _isInit = false;

    public delegate void ReadyHandler(MenuItemRenderer sender);
    public event ReadyHandler OnReady;

    /*
    Public
    */

    public virtual void Init(MenuItem menuItemVO)
    {
        _menuItem = menuItemVO;

        _initNeeded = true;

        _VerifyInit();
    }

    /*
    Privates
    */

    // Use this for initialization
    void Start()
    {
        // Strips child UIPanel components before the first setup can run.
        _RemoveUIPanels(gameObject);
        _visible = true;

        _VerifyInit();
    }

    void OnDestroy()
    {
        _Cleanup();
    }

    protected virtual void _Cleanup()
    {
    }

    private void _VerifyInit()
    {
        if (_visible)
        {
            // _Init runs before SetData so the references that subclasses find are ready when the
            // data is applied.
            if (_initNeeded || !initNeeded)
            {
                _Init();

                _isInit = true;

                SetData(_menuItem);

                if (OnReady != null)
                    OnReady(this);
            }
        }
    }

    protected virtual void _Init()
    {
    }

    public virtual void SetData(MenuItem menuItemVO)
    {
    }

    public virtual GameObject[] GetColliderContainers()
    {
        return new GameObject[0];
    }

    /// <summary>
    /// Only the UIPanel components are destroyed; their GameObjects and children stay.
    /// </summary>
    protected void _RemoveUIPanels(GameObject holder)
    {
        UIPanel[] uiPanels = holder.GetComponentsInChildren<UIPanel>();

        foreach (UIPanel panel in uiPanels)
        {
             GameObject.Destroy(panel);
        }
    }
}
