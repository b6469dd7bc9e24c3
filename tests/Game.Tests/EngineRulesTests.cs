/*
 * Checks two small engine rules. The string crypt round-trips with and without a key and passes
 * through text that is not encrypted. TimeLifeGo removes its object once its life has run out.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class EngineRulesTests
{
	public EngineRulesTests() { Host.Reset(); }

	[Fact]
	public void CryptRoundTripsWithAndWithoutKeyAndPassesPlainText()
	{
		string plain = ClassEnCryptDecrypt.Function_Encrypt("1234");
		Assert.NotEqual("1234", plain);
		Assert.Equal("1234", ClassEnCryptDecrypt.Function_Decrypt(plain));

		string keyed = ClassEnCryptDecrypt.Function_EncryptWithKEY("open", "map1");
		Assert.Equal("open", ClassEnCryptDecrypt.Function_DecryptWithKEY(keyed, "map1"));
		Assert.NotEqual(keyed, ClassEnCryptDecrypt.Function_EncryptWithKEY("open", "map2"));
		Assert.NotEqual("open", ClassEnCryptDecrypt.Function_DecryptWithKEY(keyed, "map2"));

		// Input that was never encrypted comes back from Function_Decrypt unchanged.
		Assert.Equal("yes", ClassEnCryptDecrypt.Function_Decrypt("yes"));
		Assert.Equal("open", ClassEnCryptDecrypt.Function_Decrypt("open"));
	}

	[Fact]
	public void TimeLifeGoDestroysItsObjectOnceItsTimeHasPassed()
	{
		TimeLifeGo life = Host.Add<TimeLifeGo>("Text");
		life._timeLife = 1f;
		// 0.8 s is short of the 1 s life, and the next 0.3 s takes it past.
		Engine.Run(0.8f);
		Assert.NotNull(GameObject.Find("Text"));
		Engine.Run(0.3f);
		Assert.Null(GameObject.Find("Text"));
	}
}
