using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's settings, kept in PlayerPrefs: music and sound switches (applied to MusicMgr when
/// changed), the battle's auto and speed-up choices, which notifications are wanted, and free
/// key/value pairs for the debug panels. LoadSettings reads them, ResetPrefs puts the defaults back
/// in memory.
/// </summary>
public class SettingData
{
    const string KEY_BG_SOUND = "setting_bg_sound";
    const string KEY_GAME_SOUND = "setting_game_sound";
    const string KEY_BATTLE_AUTO = "setting_battle_auto";
    const string KEY_BATTLE_ADD_SPEED = "setting_battle_add_speed";
    const string KEY_NOTIFY = "setting_notify_";

    private static SettingData instance;

    private bool backgroundSound;
    private bool gameSound;
    private bool isBattleAuto;
    private bool isBattleAddSpeed;

    public static SettingData Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new SettingData();
                instance.LoadSwitches();
            }
            return instance;
        }
    }

    public bool BackgroundSound
    {
        get { return backgroundSound; }
        set
        {
            backgroundSound = value;
            SetBool(KEY_BG_SOUND, value);
            MusicMgr.Instance.SetBgMusicOnOff(value);
        }
    }

    public bool GameSound
    {
        get { return gameSound; }
        set
        {
            gameSound = value;
            SetBool(KEY_GAME_SOUND, value);
            MusicMgr.Instance.SetEffectMusicOnOff(value);
        }
    }

    public bool IsBattleAuto
    {
        get { return isBattleAuto; }
        set
        {
            isBattleAuto = value;
            SetBool(KEY_BATTLE_AUTO, value);
        }
    }

    public bool IsBattleAddSpeed
    {
        get { return isBattleAddSpeed; }
        set
        {
            isBattleAddSpeed = value;
            SetBool(KEY_BATTLE_ADD_SPEED, value);
        }
    }

    /// <summary>
    /// Reads the settings; the notification switches go onto the config rows NotifyConfigManager
    /// schedules from, so the config database must be ready (StateLogin).
    /// </summary>
    public void LoadSettings()
    {
        LoadSwitches();
        GetSettings();
    }

    void LoadSwitches()
    {
        backgroundSound = PlayerPrefs.GetInt(KEY_BG_SOUND, 1) != 0;
        gameSound = PlayerPrefs.GetInt(KEY_GAME_SOUND, 1) != 0;
        isBattleAuto = PlayerPrefs.GetInt(KEY_BATTLE_AUTO, 0) != 0;
        isBattleAddSpeed = PlayerPrefs.GetInt(KEY_BATTLE_ADD_SPEED, 0) != 0;
    }

    public void ResetPrefs()
    {
        backgroundSound = true;
        gameSound = true;
        isBattleAuto = false;
        isBattleAddSpeed = false;
    }

    /// <summary>
    /// The notification settings, each open or not as the player chose (else as configured).
    /// </summary>
    public List<NotifyConfig> GetSettings()
    {
        List<NotifyConfig> configs = GameConfigManager.Instance.notifyConfig.GetAllSettingConfig();
        foreach (NotifyConfig config in configs)
            config.IsOpen = PlayerPrefs.GetInt(KEY_NOTIFY + config.ID, config.IsOpen ? 1 : 0) != 0;
        return configs;
    }

    /// <summary>
    /// Keeps the player's choice for one notification and reschedules the notifications.
    /// </summary>
    public void UpdateConfig(NotifyConfig config)
    {
        SetBool(KEY_NOTIFY + config.ID, config.IsOpen);
        GameConfigManager.Instance.notifyConfig.UpdateFixtimeNotifications();
    }

    public string GetStringKeyValue(string key)
    {
        return PlayerPrefs.GetString(key, string.Empty);
    }

    public void SetIntKeyValue(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
        PlayerPrefs.Save();
    }

    static void SetBool(string key, bool value)
    {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
        PlayerPrefs.Save();
    }
}
