/*
 * Builds a tree of debug menu entries and shows one level at a time in a scroll view. Each MenuSet
 * node holds text, an optional action whose result decides whether the menu closes, an optional
 * toggle that reports checked state, and child nodes that point back to it through parent.
 * DebugMenu starts at the root and rebuilds the list in Update whenever dirty is set. It moves
 * down into nodes that have children and back up through the caption button. At Start it sends
 * UpdateDebugMenu to its own object so receivers can add entries before the first draw.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using CommonAIClient;

public class MenuSet
{
    public string text;
    /// <summary>
    /// For action, true closes the menu; for toggle, true shows the check mark.
    /// </summary>
    public delegate bool MenuDelegate();
    public MenuDelegate action;
    public MenuDelegate toggle;
    /// <summary>
    /// Set by AddChild. Null marks the root, which hides the back caption.
    /// </summary>
    public MenuSet parent;

    /// <summary>
    /// Null until the first child is added. A node with a list opens as a submenu instead of
    /// running its action.
    /// </summary>
    public List<MenuSet> subMenus;

    public MenuSet(string text, MenuDelegate action, MenuDelegate toggle = null)
    {
        this.action = action;
        this.toggle = toggle;
        this.text = text;
    }

    public MenuSet(string text)
    {
        this.text = text;
    }

    /// <summary>
    /// Also points the child's parent at this node; a child added to two parents keeps the last
    /// one.
    /// </summary>
    public void AddChild(MenuSet child)
    {
        if (subMenus == null)
        {
            subMenus = new List<MenuSet>();
        }
        subMenus.Add(child);
        child.parent = this;
    }
}

public class DebugMenu : MonoBehaviour
{
    public MenuSet rootMenu = new MenuSet("---主菜单---");
    public GameObject debugConsole;

    public ScrollRect scrollRect;
    public UnityEngine.Object menuTemplate;
    public Button buttonCaption;
    public Text textCaption;

    private MenuSet currentMenu;
    private bool toggleLog;

    public void Awake()
    {
        currentMenu = rootMenu;
        dirty = true;

        // Flips the console object's active state and returns false so the menu stays open. The
        // toggle reports whether the console is active.
        MenuSet logMenu = new MenuSet("打开控制台", () =>
        {
            debugConsole.SetActive(!debugConsole.activeSelf);
            return false;
        }, () =>
        {
            return debugConsole.activeSelf;
        });

        rootMenu.AddChild(logMenu);
    }

    private static DebugMenu instance;
    /// <summary>
    /// Reuses the cached instance, else a scene object named GameDebug, else a copy of the
    /// GameDebug resource, then activates it.
    /// </summary>
    public static void Show()
    {
        if(instance == null)
        {
            GameObject go = GameObject.Find("GameDebug");
            if (go == null)
            {
                instance = Instantiate(Resources.Load<DebugMenu>("GameDebug"));
            }
            else
            {
                instance = go.GetComponent<DebugMenu>();
            }
        }

        instance.gameObject.SetActive(true);
    }

    void Start()
    {
        // Start runs before the first Update, so entries added by receivers appear in the first
        // drawn list.
        SendMessage("UpdateDebugMenu", this);
    }

    /// <summary>
    /// Set by navigation and cleared by Update, so several changes in one frame cause a single
    /// rebuild.
    /// </summary>
    bool dirty = true;
    void Update()
    {
        if (dirty)
        {
            dirty = false;
            UpdateMenu();
        }
    }

    public void OnCaptionClick()
    {
        if (currentMenu.parent != null)
        {
            currentMenu = currentMenu.parent;
            dirty = true;
        }
    }

    private void UpdateMenu()
    {
        // Unity's Destroy takes effect at the end of the frame. New items are positioned by their
        // own index, so the old ones lingering until then do not shift them.
        foreach (Transform child in scrollRect.content)
        {
            Destroy(child.gameObject);
        }

        if (currentMenu.parent != null)
        {
            buttonCaption.gameObject.SetActive(true);
        }
        else
        {
            buttonCaption.gameObject.SetActive(false);
        }

        textCaption.text = currentMenu.text;

        float height = 0;

        if (currentMenu.subMenus != null)
        {
            for (int i = 0; i < currentMenu.subMenus.Count; ++i)
            {
                MenuSet menudata = currentMenu.subMenus[i];
                GameObject go = Instantiate(menuTemplate) as GameObject;
                RectTransform rt = go.GetComponent<RectTransform>();

                DebugMenuItem menu = go.GetComponent<DebugMenuItem>();
                menu.SetData(menudata);

                // menudata and menu are declared inside the loop, so each listener captures its
                // own entry, not the last one.
                menu.button.onClick.AddListener(() =>
                {
                    if (menudata.subMenus != null)
                    {
                        currentMenu = menudata;
                        dirty = true;
                    }
                    else
                    {
                        // A leaf runs its action first, then refreshes the check mark from toggle,
                        // and hides the whole menu only if the action returned true.
                        bool toclose = false;
                        if (menudata.action != null)
                        {
                            toclose = menudata.action();
                        }
                        if (menudata.toggle != null)
                        {
                            menu.imageCheck.gameObject.SetActive(menudata.toggle());
                        }
                        if (toclose)
                        {
                            gameObject.SetActive(false);
                        }
                    }
                });

                go.transform.SetParent(scrollRect.content);
                float itemHeight = rt.rect.height;
                // Each item goes its own height times its index down: with 40-high items, item 2
                // sits at y = -80.
                rt.anchoredPosition = new Vector2(0, -itemHeight * i);
                rt.sizeDelta = new Vector2(scrollRect.content.rect.width, itemHeight);

                height += itemHeight;
            }
        }

        // The summed item heights fit the scroll range to the list; the height is zero when the
        // node has no children.
        scrollRect.content.sizeDelta = new Vector2(0, height);
    }
}
