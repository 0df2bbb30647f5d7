/*
 * Blows up the eight cells around its own slot one second after it starts. Start schedules
 * DestroyChipFunction, which removes this chip and plays the explosion. It then sends each
 * neighbour through NeighborMustDie and finally crushes the block and jelly on its own cell.
 */
using UnityEngine;

[RequireComponent(typeof(Chip))]
public class CrossbombDeadDrop : MonoBehaviour {
	Chip chip;

	void Awake() {
		chip = gameObject.GetComponent<Chip>();
		chip.chipType = "CrossBombDeadDrop";

        AudioAssistant.Shot("CreateCrossBomb");
    }

    void OnEnable()
    {
        gameObject.GetComponent<SpriteRenderer>().material = SessionAssistant.main.chipMaterials[0];

        ChangeSpriteGlow.Instance.StopChipGlow();
    }

    void Start() {
		Invoke("DestroyChipFunction", 1.0f);
	}

	public void DestroyChipFunction() {
        AudioAssistant.Shot("CrossBombCrush");

        // Coordinates are read before ParentRemove so the crushes below can still target this cell
        // after the chip has left it.
        int row = chip.parentSlot.slot.x;
		int col = chip.parentSlot.slot.y;

		chip.ParentRemove();

		AnimationAssistant.main.Explode(transform.position, 3.0f, 25.0f);

        NeighborMustDie(row, col + 1);
		NeighborMustDie(row + 1, col + 1);
		NeighborMustDie(row + 1, col);
		NeighborMustDie(row + 1, col - 1);
		NeighborMustDie(row, col - 1);
		NeighborMustDie(row - 1, col - 1);
		NeighborMustDie(row - 1, col);
		NeighborMustDie(row - 1, col + 1);

		Destroy(gameObject);

		FieldAssistant.main.BlockCrush(row, col, false);
		FieldAssistant.main.JellyCrush(row, col);
	}

	void NeighborMustDie(int x, int y) {
		Slot slot = FieldAssistant.main.GetSlot(x, y);

		// Cells off the board give no slot and are skipped. Special chips survive, but the block
		// and jelly in their cell are still crushed.
		if(slot) {
			if(slot.GetChip()) {
				if(!slot.GetChip().isSpecial) {
					slot.GetChip().SetScore(0.5f);
					slot.GetChip().DestroyChip();
				}
			}

			FieldAssistant.main.BlockCrush(x, y, false);
			FieldAssistant.main.JellyCrush(x, y);
		}
	}
}
