/// <summary>
/// Game-wide enums for race setup, rider animation, obstacle and player progress, menu fades,
/// loading, sound categories and item prices.
/// </summary>
public enum DriveMode
{
    OneWay = 0,
    Laps = 1,
}

public enum DriverType
{
    Player = 0,
    AIDriver = 1,
}

public enum JWheelDrive
{
    Front = 0,
    Back = 1,
    All = 2,
}

public enum LayerStyle
{
    start = 0,
    end = 1,
    loop = 2,
}

public enum LoadingType
{
    NORMAL = 0,
    PROGRESSBAR = 1,
}

public enum MenuState
{
    NONE = 0,
    DoIdle = 1,
    DoFadeIn = 2,
    DoFadeOut = 3,
}

public enum MotoModel
{
    HARLEY = 0,
    HONDA_CBR = 1,
    HONDA_CRV = 2,
    HONDA_1 = 3,
    KAWASAKI_ZX7RR = 4,
    /// <summary>
    /// Count equals the number of models listed before it, 0 through 4, so it is not a model
    /// itself.
    /// </summary>
    Count = 5,
}

public enum MotorAnimState
{
    start_idle = 0,
    mount_bike = 1,
    leave_bike = 2,
    Idle_bike = 3,
    start_enigine = 4,
    stop_enigine = 5,
    drive_start = 6,
    drive_loop = 7,
    drive_end = 8,
    drive_left = 9,
    drive_left_light = 10,
    drive_left_light_revert = 11,
    drive_left_strong = 12,
    drive_left_strong_revert = 13,
    drive_right = 14,
    drive_act_1 = 15,
    drive_act_2 = 16,
    drive_kick1 = 17,
    drive_kick2 = 18,
    drive_hit1 = 19,
    drive_hit2 = 20,
    drive_nitro = 21,
    extra_stop = 22,
    backwards = 23,
    crash = 24,
    drive_crash_standup = 25,
    r360driftcircle = 26,
    whellie = 27,
    drift = 28,
    ride = 29,
    stoppie180 = 30,
    r180drift = 31,
    /// <summary>
    /// Values run from 0 to 32 without gaps, one per animation state.
    /// </summary>
    trick1 = 32,
}

public enum ObstacleStatus
{
    NONE = 0,
    FORWARD = 1,
    BACKWARD = 2,
    PASSING = 3,
    PASSED = 4,
}

/// <summary>
/// Stages from joining through scene load and setup, player creation, race start and race end,
/// numbered in that order.
/// </summary>
public enum PlayerStatus
{
    NONE = 0,
    JOINED = 1,
    SCENELOAD = 2,
    SCENESETUP = 3,
    CREATEPLAYER = 4,
    STARTRACE = 5,
    ENDRACE = 6,
}

public enum RaceMode
{
    SingleRace = 0,
    ChampionShip = 1,
}

public enum RaceStatus
{
    Idle = 0,
    Intro = 1,
    Racing = 2,
    Finished = 3,
}

public enum RaycastPos
{
    LEFT = 0,
    RIGHT = 1,
    FRONT = 2,
    SIDE_LEFT = 3,
    SIDE_RIGHT = 4,
}

public enum VirtualGoodPrice
{
    /// <summary>
    /// These members carry their price as the numeric value: casting NITRO to int gives 1000, and
    /// NITRO5 gives 5000.
    /// </summary>
    NITRO = 1000,
    NITRO5 = 5000,
}

public enum enmSoundType
{
    NONE = 0,
    MUSIC = 1,
    SOUND = 2,
}
