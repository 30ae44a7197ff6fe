using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
#if UNITY_5_3
using UnityEngine.SceneManagement;
#endif
using RTLService;

//---------------------------------------------------------------------------------------//
//                                                                                       //
// CLASS:	DTranslation.cs                                                              //
//                                                                                       //
// PURPOSE: DTranslation object storing the copy for Storyteller and Deck of Dreams      //
//                                                                                       //
//---------------------------------------------------------------------------------------//



public class DTranslation
{
	public enum eLanguage {
		en,
		es,
		zh_CN,
		ja,
		ko,
		fr,
		de,
		it,
		pt_PT,
		ru,
		zh_TW,
		ar,
		car
	};
	
	public static eLanguage language = eLanguage.en;
	public static void SetLanguage() {
		bool overrideCar = false;
		SystemLanguage systemLang = SystemLanguage.English;
		systemLang = Application.systemLanguage;
		switch(systemLang)
		{
		case SystemLanguage.Spanish:
			language = eLanguage.es;
			break;
		case SystemLanguage.ChineseSimplified:
			language = eLanguage.zh_CN;
			overrideCar = true;
			break;
		case SystemLanguage.Japanese:
			language = eLanguage.ja;
			overrideCar = true;
			break;
		case SystemLanguage.Korean:
			language = eLanguage.ko;
			overrideCar = true;
			break;
		case SystemLanguage.French:
			language = eLanguage.fr;
			break;
		case SystemLanguage.German:
			language = eLanguage.de;
			break;
		case SystemLanguage.Italian:
			language = eLanguage.it;
			break;
		case SystemLanguage.Portuguese:
			language = eLanguage.pt_PT;
			break;
		case SystemLanguage.Russian:
			language = eLanguage.ru;
			overrideCar = true;
			break;
		case SystemLanguage.ChineseTraditional:
			language = eLanguage.zh_TW;
			break;
		case SystemLanguage.Arabic:
			language = eLanguage.ar;
			break;
		default:
			language = eLanguage.en;
			systemLang = SystemLanguage.English;
			break;
		}
		GE_GameSettings.chosenLanguage = language;
	}
	
public string id;
public bool overrideToAllcaps = false;
public string en;
public string es;
public string zh_CN;
public string ja;
public string ko;
public string fr;
public string de;
public string it;
public string pt_PT;
public string ru;
public string zh_TW;
public string ar;
public string car;
	public string copy
	{
		get 
		{
			return overrideToAllcaps ? GetCopy(language).ToUpper() : GetCopy(language);
		}
	}
	
	public string GetCopy(eLanguage language) {
		if (language == eLanguage.en) {
			return en;
		} else if (language == eLanguage.es) {
			return es;
		} else if (language == eLanguage.zh_CN) {
			return zh_CN;
		} else if (language == eLanguage.ja) {
			return ja;
		} else if (language == eLanguage.ko) {
			return ko;
		} else if (language == eLanguage.fr) {
			return fr;
		} else if (language == eLanguage.de) {
			return de;
		} else if (language == eLanguage.it) {
			return it;
		} else if (language == eLanguage.pt_PT) {
			return pt_PT;
		} else if (language == eLanguage.ru) {
			return ru;
		} else if (language == eLanguage.zh_TW) {
			return zh_TW;
		} else if (language==eLanguage.ar){
			return RTL.Convert(ar);
		} else if (language==eLanguage.car){
			return car;
		}
		return string.Empty;
	}
	
	public string Vars(params object[] args){
		if (args==null || args.Length==0){
			return copy;
		}
		return string.Format(copy,args);
	}
	
	public string ListVars(List<string> args){
		if (args==null || args.Count==0){
			return copy;
		}
		return string.Format(copy,args.ToArray());
	}
	
	public string this [int idx]{
		get{
			string[] ss = copy.Split(',');
			if (idx<ss.Length){
				return ss[idx].Trim();
			}else{
				return copy;
			}
		}
	}
	public string[] ToArray(){
		string[] ss = copy.Split(',');
		return ss.Select(p=>p.Trim()).ToList().ToArray();
	}
public DTranslation(){}
public DTranslation(string id,
string en,
string es,
string zh_CN,
string ja,
string ko,
string fr,
string de,
string it,
string pt_PT,
string ru,
string zh_TW,
string ar,
string car)
{
 this.id = id;
 this.en = en;
 this.es = es;
 this.zh_CN = zh_CN;
 this.ja = ja;
 this.ko = ko;
 this.fr = fr;
 this.de = de;
 this.it = it;
 this.pt_PT = pt_PT;
 this.ru = ru;
 this.zh_TW = zh_TW;
 this.ar = ar;
 this.car = car;
}
	public static implicit operator string(DTranslation t) {
		return t.copy;
	}
}
