/// <summary>
/// Holds a player's saved progress as public fields, marked Serializable so a serializer can write
/// and read them as one object. It keeps overall counters and a purchase flag, two secret flags per
/// world, and a best time and three medal flags for each of ten levels in the Desert, Grass and Ice
/// worlds. A new instance starts with every number at 0 and every flag false.
/// </summary>
[System.Serializable]
class SaveData
{
    /// <summary>
    /// These three int counters share their names with PlayerManager's static DEATHCOUNT, LIFECOUNT
    /// and REFILLAMOUNT, but this class copies nothing itself.
    /// </summary>
    public int DeathCount;
    public int LifeCount;
    public int refillAmount;
    public float highestCompletedLevel;

    public bool SuperPackPurchased;

    /// <summary>
    /// Two secret flags per world, six in all.
    /// </summary>
    public bool DesertSecret1;
    public bool DesertSecret2;
    public bool GrassSecret1;
    public bool GrassSecret2;
    public bool IceSecret1;
    public bool IceSecret2;

    /// <summary>
    /// One time per level, thirty in all. A new instance holds 0 for each, so a stored 0 cannot be
    /// told apart from a level with no time recorded.
    /// </summary>
    public float Desert1Time;
    public float Desert2Time;
    public float Desert3Time;
    public float Desert4Time;
    public float Desert5Time;
    public float Desert6Time;
    public float Desert7Time;
    public float Desert8Time;
    public float Desert9Time;
    public float Desert10Time;

    public float Grass1Time;
    public float Grass2Time;
    public float Grass3Time;
    public float Grass4Time;
    public float Grass5Time;
    public float Grass6Time;
    public float Grass7Time;
    public float Grass8Time;
    public float Grass9Time;
    public float Grass10Time;

    public float Ice1Time;
    public float Ice2Time;
    public float Ice3Time;
    public float Ice4Time;
    public float Ice5Time;
    public float Ice6Time;
    public float Ice7Time;
    public float Ice8Time;
    public float Ice9Time;
    public float Ice10Time;

    /// <summary>
    /// Gold, silver and bronze are separate flags rather than one medal value, so any mix can be
    /// stored for a level: 90 flags across the three worlds.
    /// </summary>
    public bool Desert1Gold;
    public bool Desert1Silver;
    public bool Desert1Bronze;

    public bool Desert2Gold;
    public bool Desert2Silver;
    public bool Desert2Bronze;

    public bool Desert3Gold;
    public bool Desert3Silver;
    public bool Desert3Bronze;

    public bool Desert4Gold;
    public bool Desert4Silver;
    public bool Desert4Bronze;

    public bool Desert5Gold;
    public bool Desert5Silver;
    public bool Desert5Bronze;

    public bool Desert6Gold;
    public bool Desert6Silver;
    public bool Desert6Bronze;

    public bool Desert7Gold;
    public bool Desert7Silver;
    public bool Desert7Bronze;

    public bool Desert8Gold;
    public bool Desert8Silver;
    public bool Desert8Bronze;

    public bool Desert9Gold;
    public bool Desert9Silver;
    public bool Desert9Bronze;

    public bool Desert10Gold;
    public bool Desert10Silver;
    public bool Desert10Bronze;

    public bool Grass1Gold;
    public bool Grass1Silver;
    public bool Grass1Bronze;

    public bool Grass2Gold;
    public bool Grass2Silver;
    public bool Grass2Bronze;

    public bool Grass3Gold;
    public bool Grass3Silver;
    public bool Grass3Bronze;

    public bool Grass4Gold;
    public bool Grass4Silver;
    public bool Grass4Bronze;

    public bool Grass5Gold;
    public bool Grass5Silver;
    public bool Grass5Bronze;

    public bool Grass6Gold;
    public bool Grass6Silver;
    public bool Grass6Bronze;

    public bool Grass7Gold;
    public bool Grass7Silver;
    public bool Grass7Bronze;

    public bool Grass8Gold;
    public bool Grass8Silver;
    public bool Grass8Bronze;

    public bool Grass9Gold;
    public bool Grass9Silver;
    public bool Grass9Bronze;

    public bool Grass10Gold;
    public bool Grass10Silver;
    public bool Grass10Bronze;


    public bool Ice1Gold;
    public bool Ice1Silver;
    public bool Ice1Bronze;

    public bool Ice2Gold;
    public bool Ice2Silver;
    public bool Ice2Bronze;

    public bool Ice3Gold;
    public bool Ice3Silver;
    public bool Ice3Bronze;

    public bool Ice4Gold;
    public bool Ice4Silver;
    public bool Ice4Bronze;

    public bool Ice5Gold;
    public bool Ice5Silver;
    public bool Ice5Bronze;

    public bool Ice6Gold;
    public bool Ice6Silver;
    public bool Ice6Bronze;

    public bool Ice7Gold;
    public bool Ice7Silver;
    public bool Ice7Bronze;

    public bool Ice8Gold;
    public bool Ice8Silver;
    public bool Ice8Bronze;

    public bool Ice9Gold;
    public bool Ice9Silver;
    public bool Ice9Bronze;

    /// <summary>
    /// Adding an eleventh level to a world takes one more time field and three more medal flags.
    /// </summary>
    public bool Ice10Gold;
    public bool Ice10Silver;
    public bool Ice10Bronze;
}
