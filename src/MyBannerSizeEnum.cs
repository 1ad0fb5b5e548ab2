/*
 * Banner sizes; the tests expect Empty to display no banner.
 */
using UnityEngine;

public enum MyBannerSizeEnum {
	Empty,
	Banner
}
