/// <summary>
/// The system where a lost peak battle shows the player trails most; None for no tip.
/// </summary>
public enum PeakBattleBR2Type
{
	None,
	RetinueQua,
	RetinueAwaken,
	RetinueStar,
	RetinueResonance,
	RetinueBrighten,
	EquipmentStar,
	EquipmentResonance,
	EquipmentBrighten,
	Reborn,
}
