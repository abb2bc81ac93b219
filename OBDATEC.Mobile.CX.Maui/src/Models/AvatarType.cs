/*
 * Avatar choices numbered from 1 with none at zero; StickersKetchup sits among the stickers but
 * holds 18, past Default = 17, so declaration order and numeric order differ.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum AvatarType
{
    Facebook = 1,
    Google = 2,
    OblenoLove1 = 3,
    OblenoLove2 = 4,
    OblenoLove3 = 5,
    OblenoLove4 = 6,
    StickersJalapeno = 7,
    StickersBacon = 8,
    StickersSpecial = 9,
    StickersDry = 10,
    StickersPlain = 11,
    StickersKetchup = 18,
    CondimentsOriginal = 12,
    CondimentsFancyKetchup = 13,
    CondimentsFancyKetchup2 = 14,
    CondimentsSpicyKetchup = 15,
    CondimentsSpicyKetchup2 = 16,
    Default = 17
}
