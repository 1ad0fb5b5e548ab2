/*
 * Hint kinds, numbered from 1; the dialog shows one icon per kind.
 */
using UnityEngine;

public enum MyHintEnum {
	HINT_SOLVE_QUESTION = 1,
	HINT_SHOW_LETTER = 2,
	HINT_REMOVE_LETTER = 3
}
