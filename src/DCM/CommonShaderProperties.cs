/*
 * Common Unity shader texture property names, with Other covering any remaining one.
 */
namespace DCM
{
	[System.Serializable]
	public enum CommonShaderProperties
	{
		_MainTex,
		_BumpMap,
		_Cube,
		_DecalTex,
		_Detail,
		_ParallaxMap,
		Other,
	}
}
