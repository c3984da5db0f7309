/*
 * Drives one entry of the character list. ResetListObj is called with an index after the object is
 * created; it reads that character's unlock count from PlayerPrefs, shows either the name or a
 * dimmed "????" placeholder, and remembers the index. Clicking an unlocked entry fills the shared
 * detail popup with the name, catch line and text in Japanese or English, adds the extra text only
 * when the count is above 49, and plays the popup's animation. The language is fixed once in
 * Awake, and the popup is found in Start.
 */
using UnityEngine;
using System;

public class ZukanListSet : MonoBehaviour {

	/// <summary>
	/// Picture of the character; its sprite name is set to "l" plus the two-digit index, and it is
	/// tinted dark while the entry is locked.
	/// </summary>
	public UISprite spriteObj;
	/// <summary>
	/// Shows the one-based number of the entry.
	/// </summary>
	public UILabel numLabel;
	/// <summary>
	/// This label shows the character's name, or "????" while locked, and turns yellow when the
	/// count is above 49.
	/// </summary>
	public UILabel numName;
	/// <summary>
	/// Replaced in Start by a lookup by object name, so any value set in the inspector is
	/// overwritten.
	/// </summary>
	public GameObject popupObj;
	/// <summary>
	/// The ZukanSubWindow on popupObj that OnClick fills.
	/// </summary>
	ZukanSubWindow sub;
	/// <summary>
	/// Index set by ResetListObj and reused by OnClick to pick the sprite and the list entries.
	/// </summary>
	int charaFlag = 0;

	/// <summary>
	/// Set to true only in ResetListObj when the unlock count is above 0; while it is false,
	/// OnClick does nothing.
	/// </summary>
	bool isOpenOk = false;

	/// <summary>
	/// The lists below are parallel: the entry at an index in each one describes the same
	/// character, and that index is the flag passed to ResetListObj. The Japanese lists are read
	/// when isJapanese is true, and the En lists otherwise.
	/// </summary>
	string[] charaNameList = new string[]{"ブレット","アニー","ケント","ロニー","フローラ","ダーラ","ノーラ","モニカ","レックス","ガストン","ガブリエル","シャーロット","クレア","モイラ","サディアス","ゾーイ","アレクシス","ローナ","デズモンド","プリシラ","アラン","ヒルダ","ディーン","ジム"};

	/// <summary>
	/// English names, in the same order as charaNameList.
	/// </summary>
	string[] charaNameListEn = new string[]{"Brett","Annie","Kent","Ronnie","Flora","Darla","Nora","Monica","Rex","Gaston","Gabriel","Charlotte","Claire","Moira","Thaddeus","Zoe","Alexis","Lorna","Desmond","Priscilla","Alan","Hilda","Dean","Jim"};

	/// <summary>
	/// Short catch line per character, shown in the popup's catch label.
	/// </summary>
	string[] charaCatchList = new string[]{"宿屋の長男","おてんば娘","戦士志望","冒険家気取り","村のアイドル","先生の卵","魔導士見習い","勇者の恋人","街の暴れん坊","最強の双子","最強の双子","大泥棒","光の","闇の","剛拳","毒を制す者","戦う司教","無限の魔力","全てを奪う者","神に愛されし者","歩く最強装備","人類最強の女","最後の勇者","伝説の凡人"};
	string[] charaCatchListEn = new string[]{"Eldest son of the inn","Tomboy","Warrior wannabe","Adventurer affectation","Idol of the village","Egg of teacher","Apprentice witch","Lover of hero","Son of a gun of the city","Twins of the strongest","Twins of the strongest","Thief","Light","Darkness","Iron Fist","Who wins the poison","The fighting bishop","Magic of the infinite","Deprive all","God loved","Walking Strongest equipment","Woman of the strongest primate","Last hero","Ordinary man of legend"};
	/// <summary>
	/// Longer text per character, shown in the popup's main text label.
	/// </summary>
	string[] charaTextList = new string[]{"経営危機に陥った実家を救うため魔王を倒す旅に出るが、最初にもらった装備品を装備し忘れて出ていったため、村を出て3歩目に出会った魔物との戦闘で倒れる。","持ち前の運動神経の良さで最初のダンジョンまでたどり着くが、ダンジョン内の魔物には全く歯が立たず倒れる。","そこそこの剣の腕を持つ男、村人の忠告を聞かず毒消しを持たずにダンジョンに入り、初めての毒性の魔物との戦闘で毒によって倒れる。","魔王を倒すと数年前から公言している男、村人の中ではそこそこ強い。最初のダンジョンのボスに善戦するもあえなく倒れる。","一部に天使すぎる村人と呼ばれ、冒険者に人気がある。村中の金持ちから贈られた装備で城までたどり着くが、装備の重さに耐えきれず宿屋の前で力尽きる。","城の魔法学校の教育実習生、将来自分の教え子が魔王を倒すことを夢見ている。城を襲った魔物の軍勢から教え子たちを守り倒れる。","魔法学校に通う少女、才能もあり将来を有望視されている。先生の敵を執拗に追いかけ復讐を成し遂げるも魔力が尽き倒れる。","伝説の勇者の子孫の幼なじみ、生まれつき強力な魔力を持つ。山奥の村に隠れていたが魔族四天王の一人に見つかってしまう、村を守るため全ての魔力を解放、四天王とその部隊を全滅させ力尽きる。","異形の姿のため街中からのけ者にされ山小屋に住む男。突如街を襲った魔族を撃退するため山を降り、圧倒的戦力で大軍を蹴散らした後、逃走する魔族を睨みつけたまま力尽きる。","傍若無人で周りから恐れられているが兄には頭が上がらない。自分より偉そうなのが気に入らないという理由で魔王を倒す旅に出たが途中で出会った四天王の１人との戦闘で成す術無く倒れる。","冷静沈着で物静かな男、無鉄砲な弟に手を焼いている。四天王の一人に目の前で弟を殺され、怒りと共に完膚なきまで叩き潰すが力を使い果たし倒れる。","魔族やあくどい商人から財宝を盗み貧しい村に贈る男、魔王討伐には興味がない。伝説の勇者の子孫から道案内を頼まれ渋々付き合う、その後道中で不意打ちを仕掛けた魔族から勇者を庇い倒れる。","光の魔法を極めた魔導士、幼い頃に１０００年生きる師匠に拾われ修行を受けた。勇者の子孫と共に旅をしていたが、突如現れた魔王から仲間を救うため、兄弟子と共に自爆魔法を唱える。","闇の魔法を極めた魔導士、兄弟弟子に光の魔導士がおり正反対の性質を持つが仲は良い。突如現れた魔王に対し、兄弟弟子と共に師匠に禁じられていた魔法を使用して魔王を撃退するも力つきる。","武器を嫌い自分の拳だけを信じる人類屈指の格闘家。世界一とも称されるが、その度に自分は２番だと答えている。山頂で四天王の１人と素手で戦い死闘の末勝利するが、帰り道の吊り橋で転落死。","魔族として生きる魔族と人間のハーフ、暗い過去を持つが人一倍の努力により魔王軍幹部まで上り詰めた。勇者の子孫との対話によって改心、魔王を裏切るがそれを知った魔王により粛正を受ける。","自分の正義を妄信する男、彼に歯向かうものは全て悪である。魔王の実力を目の当たりにし恐怖のため人類を裏切り、魔王の城近辺の村を支配し悪政を強いていたが、伝説の勇者の子孫により倒される。","以前の魔王封印から生きている年齢不詳の魔導士、弟子の死を知り勇者の子孫を助けるため彼の前に現れた。魔王の城に張り巡らされた結界と自らの魔力を相殺させ、城の防御を無効化して力尽きる。","自分の欲しいものは全て力づくで手に入れるという信念を持ち、凶悪な性格から人間界でも恐れられている。秘宝を狙い魔王の城へ入ることに成功したが、最後の四天王と死闘の末相打ちとなり倒れる。","格闘に関して天賦の才を持つ、才能に溺れていたところ人生初の敗北を知り、以来負けた相手に弟子入りするためつきまとっている。魔王に一撃を浴びせるが圧倒的な戦力差により一撃で倒れる。","世界各地に眠る伝説の武器防具を集め、あらゆる奥義を会得した男。魔王と戦い一時は勝利したと思われたが、真の姿に変身した魔王により装備ごとつぶされる。","壮絶な修行により身につけた筋肉の鎧をメイド服で隠している。真の姿の魔王に素手で挑み圧倒するが、弟子志願の若者をかばった隙をつかれ重傷を負う、意識を失っても戦い続けたが力尽き倒れる。","最後に魔王を封印した勇者の子孫、代々伝わる伝説の剣と共に世界各地を魔族から解放してきた。壮絶な死闘の末魔王に瀕死の重症を負わせるが、とどめをさす前に力尽きる。","人生の全てを魔王に挑むことに費やした男、数え切れないほどの敗北を重ねながらも挑戦をやめなかった。いつも通り挑戦しに来たところ、すでに瀕死だった魔王から介錯を頼まれ、魔王を倒した後老衰で永眠。"};
	string[] charaTextListEn = new string[]{"In order to go on a journey to defeat the devil to save a home that has fallen into a financial crisis , but went out to forget equipped with the equipment I got to first , struck down in the battle with the demon that I met in the third step out of the village. ","To arrive until the first dungeon in the goodness of the motor nerve of the inborn , but . The teeth fall not stand at all in the demon dungeon.","The Man with the sword arm of decent , enter the dungeon without a Antidote not hear the advice of villagers . Collapsing by poison in the battle with the demon of the toxicity of For the first time.","The . To be a good fight to the boss of the dungeon of strong decent . First also fall sadly Within man who professed from a few years ago , the villagers and defeat the devil.","Is called the villagers too angel to part , is popular with adventurers who stop by the village . To arrive to the castle in the equipment was a gift from the rich man of the village , but use up all of one's energy in front of the inn is not withstand the weight of the equipment.","Collapsing protect his students from the army of monsters that hit . Castle that dreamed of student teacher school of magic castle , future student of his defeat Satan.","To accomplish revenge relentlessly chasing enemies . Teacher has been promising the future there girl attending magic school , also talented magical power fall exhausted.","I was waiting to go back to hiding in the small village of . Mountains with childhood friend of the descendants of the hero of The Legend , a magic strong by nature , but will be found in one of the Asmodian four heavenly kings , to the Devas an attempt Yakiharao each village , the village release the magic of all to protect the , . use up all of one's energy to annihilate the troops and four heavenly kings.","After you get off the mountain in order to repel the army of Asmodian that has hit the town suddenly man . Lives in hut been outcast from the city because it has the physical strength that unusual , and continued scattered to kick a great army in overwhelming force , . you use up all of one's energy in a standing position while the glaring Asmodian began getaway. ","In person picturesque the arrogant , it is feared from around because some ability , but out on a journey to defeat the devil in because they do not like it 's a bossy than . Myself can not say no to the brother was but . it is knocked down Jutsunaku form in a battle with one of the four heavenly kings met in the middle ","Killed his brother in front of one of his . Devas that burned hand quiet man , the reckless brother cool and collected , and crush until nothing is left along with the anger . Collapsing run out of power ","Brave mingle reluctantly asked the directions man give to the poor village steal the treasure from the blatant and merchants Asmodian , from the descendants of the hero . Legend not interested in Satan subdue , from Asmodian which managed a surprise along the way then . collapsing concealing.","It was a journey along with the descendants of . Brave who received training picked up Madoushi it was full of magic of light , the teacher to live in 1000 at an early age , but the party was on the verge of annihilation by the devil that appears suddenly to save , . chanting suicide magic together with senior pupil.","With the nature of the opposite Madoushi of light cage Madoushi Unusual magic of darkness , brother disciple , but Zhong good . Against Satan that appeared suddenly , using the magic that had been forbidden to teacher along with fellow disciples . to repel the devil by also use up all of one's energy.","The end of the fight mortal combat with bare hands and one of the four heavenly kings in . Summit that also referred to as . Martial artist in the world of humanity leading to believe only the fist of hate their weapons , are the answer himself to be second each time win , but fall death . suspension bridge in the way home.","Half human and Asmodian living as Asmodian , with a dark past by its birth , but conversion by interaction with the encounter and his descendants of . Brave that Noboritsume to Satan military leaders by the extra effort , I betray the devil There . subject to enforcement by the demon king who knew it.","Is all evil man to blind acceptance justice I , those oppose him . Betrayed humanity for fear witnessing the power of Satan , had been forced to misrule dominates the village of castle near the devil , but the legend . to be brought down by the descendants of the brave.","Is allowed to offset the magic of their own and the barrier that has been spread around the castle . Devil that appeared in front of him to help the descendants of brave to know Madoushi of unknown age live from the devil seal of earlier , the death of the disciple , . you use up all of one's energy and to disable the defense of the castle.","What you want the I was able to enter the castle aim Beelzebub the . Treasure has the belief that to get harshly all force , feared even in the human world from the evil character , but of mortal combat with the four heavenly kings of the last . the fall becomes the end Aiuchi.","Shoot a blow to . Devil you are dogged in order to know the defeat of the first time in my life where I was drowning and has a natural endowment for fighting , talent , taken on as a disciple of the person you lost since , but struck down with a single blow by the overwhelming strength difference. ","It seemed to have won the battle and temporary . Devil man who collected the Arms and Armor of the legendary sleeping all over the world , you have mastered every mystery , but . To be crushed equipped each by the demon king was transformed into a true form.","Overwhelm challenge with bare hands to Beelzebub figure of . True that hidden maid armor of muscles worn by the fierce training and talent to spare is , serious injury tired for a chance that Kaba~tsu the young apprentice applicants , consciousness . you have continued to fight to lose , but the fall exhaustion.","Descendant of the hero who sealed the devil at the end , has been released from the Asmodian all around the world along with the legendary sword handed down from generation to generation . Inflict severe of dying at the end devil of a fierce struggle to the death , but . You use up all of one's energy before it refers to stop.","Did not stop the challenge despite repeated defeat of about man , countless spent that challenge the devil all of the life . Place that came to the challenge as usual , asked the suicide assistant from the demon king was dying already , Satan died . of old age after defeating."};

	/// <summary>
	/// Extra text shown in the popup only when the count is above 49; otherwise OnClick passes null
	/// and the label is hidden.
	/// </summary>
	string[] charaSonogoList = new string[]{"復活後自身をモデルに執筆した小説「最短勇者〜三歩で死んだ男〜」が大ヒット、印税で実家の宿屋を立て直す。","復活後幼なじみが執筆した小説のヒロインが自分にそっくりだったことを発見、急速に距離が縮まり宿屋の新しい若女将になる。","復活後は剣を捨て猛勉強し薬剤師となる、あらゆる毒の治療法を確立するため日夜研究に勤しんでいる。","復活後ヒット小説に便乗して執筆した小説「再弱勇者〜最初のボスにやられた男〜」を発表、間違って買う人が続出しそれなりの収入を得る。","復活後は戦士顔負けのトレーニングを実施、甲冑を着て踊れるアイドルとして一部熱狂的ファンを得る。","復活後は無事免許を取得し正式な教師となる。自信の経験から攻撃一辺倒の授業を変え、防御魔法の強化を推進している。","修羅場をくぐり抜けたせいかすでに先生を含めて学内に敵うものはいないが、復活後本人の希望により学校に復帰。","復活後は魔力を完全に失っていたが、そのおかげで魔族に発見される心配もなくなった。村で静かに勇者の帰りを待っている。","復活後は他の住人と和解し街の復興に尽力した。その後また山小屋に戻ったが、今は時々来る子供たちの遊び相手を楽しんでいる。","復活後は自分の実力不足を認め性格も少し丸くなった、旅の途中で出会った格闘家に弟子入りする。","復活後は魔力のほとんどを失ったため一から体を鍛え直すことになり、弟と共に格闘家に弟子入りする。","復活後はトレジャーハンターとなる、見つけた財宝を富豪に売り、そのお金で貧しい人々を助ける生活を続けている。","復活後は兄弟子と共に師匠から独立し、各地で再建を手伝いながら旅をし、魔導士としての修行を続けている。","復活後は兄弟弟子と共に師匠から独立し魔導士としての修行を続けながら、密かに自爆魔法の根絶のため封印法を研究している。","復活後は以前同様修行の旅に戻るが、各地の橋の修復作業も行っている。その後道中で双子の弟子を取る。","復活後は当てもなく人間界をさまよっていたが、倒れていたところを山小屋に住む大男に救われる。その後異形の姿を見慣れている住人達により温かく迎え入れられる。","復活後生きる気力を失い自殺を図ろうとしたところ、新婚旅行中の夫婦に拾われ彼らの経営する宿屋で働くことになる。働くうちに徐々に気力を取り戻し、持ち前の話術で宿屋の成功に貢献する。","復活後は自宅に戻り、次の戦いに備えて魔力を充電するため長い眠りにつく。","復活後は魔王の城ごと数々の秘宝を手に入れ、城を拠点に各地の魔族残党から財宝を強奪する生活を送る。","復活後は実力不足を知り一人で武者修行の旅に出る、自分に納得できた時再び師匠に挑もうと決意している。","復活後は道具や技に溺れていた自分を反省し丸腰で戦う訓練に没頭する、元々凝り性な性格が功を奏し、数年後丸腰で武闘大会に出場し優勝する彼の姿があった。","復活後は元の修行生活に戻る、人生初の敗北はそれまでの目標を上方修正させることになり良い方に作用した。数年後自分のライバルを育てるため一人だけ正式な弟子を取る。","復活後は故郷に帰る旅に出る、魔王を倒すことはなかったが彼が道中で培ってきた名声は衰えることはなく各地で熱烈な歓迎を受けた。そしてついに生まれ故郷に辿り着き恋人との再会を果たす。","復活後僅かな余生を静かに過ごした。死後天界に召喚され、後に次の勇者復活係に任命されるのだが、それはまた別のお話。"};
	string[] charaSonogoListEn = new string[]{"[Shortest brave Man - who died in a three-step -] novel that was written to model the revival after themselves rebuild the inn home of huge hit, in royalties. ","I discovered that the heroine of the novel revival after childhood friend was written was a very similar to their own. That will become the new young proprietress of the inn distance is shortened rapidly","The. You are Isoshin to study day and night to establish the pharmacist was hard study discard the sword, a cure for every poison resurrection after","Announced the [man-that was done to the boss of re-weak hero -] first novel that was written by piggybacking on resurrection after hit novel, make a decent amount of money people who buy it in a wrong one after another. ","The training of the warrior-looking,. To obtain some fanatic as idol dance wearing armor resurrection after","To change the class of attack from the experience of complete devotion. Confidence is an authoritative teacher to get the safety license, and is promoting the strengthening of defense magic resurrection after","There is no one to U enemy on campus, including the teacher already probably because you went through hell, but return. To school upon request of resurrection after himself","I had completely lost the magical resurrection later,. You are waiting for the return of the hero quietly. Village of worry to be found in Asmodian thanks to that is also no longer","Was instrumental in the reconstruction of the village and the villagers settled after resurrection. Returning to the lodge also after that,. You enjoyed playing with the children sometimes come now","Personality rounded little admitted of his lack of ability,. To be apprenticed to a martial artist I met in the middle of the journey after the resurrection","The. You will be re train your body from scratch because it has lost most of magical power, to be apprenticed to fighter along with his brother after the resurrection","To sell the millionaire treasure hunter, treasure you've found, is continuing to life to help the poor people with the money after the resurrection","You independent of the teacher along with the senior pupil, and to travel while helping the reconstruction in each place, and has continued his training as Madoushi resurrection after","The. While continuing his training as Madoushi independent of the teacher along with the brother disciple, you have studied the seal method for the eradication of suicide magic secretly resurrection after","Return to the journey of the same training earlier after the resurrection, are also carried out repair work of the bridge around the country.. To take the disciple of twins along the way then","I was wandering the human world aimlessly resurrection later, will be saved to the big man to live in hut the place where it had fallen.., Which is warmly welcomed by the villagers who are used to seeing the appearance of variant Then ","As a result of attempted to commit suicide and lose energy to live revival after going to be working in the inn run by their picked up by a couple of honeymoon. Regained energy slowly while you work, the success of the inn in the narrative inherent . to contribute ","Sticking to long sleep to return to the home after the resurrection, to charge the magic in preparation for next fight","Live. You got a treasure of each castle numerous of Satan, to snatch the treasure from Asmodian remnants around the country based in the castle after the resurrection","The. You have decided to go on a journey of warrior training alone to know the skills shortage, and trying to challenge the teacher again when we were able to convince their own resurrection after","There was a figure of him to immerse yourself in training to fight in unarmed and reflect on their own that was drowning in technique and tools, personality originally finicky paid off, win participated in the Battle tournament a few years later unarmed is resurrection after . ","One person only take a formal disciple to bring up a rival of his own. Few years later that is applied to a person who may become a thing to be revised upward goals until it returns to training former life, the defeat of life's first resurrection after. ","Lover and we pick her hometown and eventually. Received a warm reception in many places did not get the show on the road to go home and beat the Devil revival after the never fame that he has cultivated along the way declines . to fulfill the reunion ","I spent quietly revival after a slight rest of his life. Summoned to heaven after death, he being appointed a brave revival clerk after next, but talk. Different it also"};

	/// <summary>
	/// Stays true only when the system language is Japanese; it is set once in Awake.
	/// </summary>
	bool isJapanese = true;

	/// <summary>
	/// Awake runs while ZukanManager's Instantiate call is still in progress, so the language is
	/// already known when ResetListObj arrives right after.
	/// </summary>
	void Awake(){
		// Any language other than Japanese, including one Unity reports as Unknown, falls back to
		// the English lists.
		if("Japanese" != Application.systemLanguage.ToString()){
			isJapanese = false;
		}
	}

	void Start(){
		// Every entry finds the same popup by its exact object name, so one popup is shared by the
		// whole list. Start runs after ResetListObj, which works because only OnClick uses the
		// popup.
		popupObj = GameObject.Find("heroListSubWIndow");
		sub = popupObj.GetComponent<ZukanSubWindow>();
	}

	void Update () {
	
	}

	/// <summary>
	/// Sets up the entry for character index flag; ZukanManager calls it through SendMessage with 0
	/// to 23.
	/// </summary>
	public void ResetListObj (int flag) {
		charaFlag = flag;
		// The save key is zero-padded, e.g. flag 3 reads "charaGet03". A missing key reads as 0,
		// which means locked. The value is kept so OnClick can apply the same over-49 rule without
		// reading PlayerPrefs again.
		charaGet=PlayerPrefs.GetInt("charaGet" + flag.ToString("00") ,0);
		// For flag 7 the sprite name becomes "l07".
		spriteObj.spriteName = "l" + flag.ToString("00");
		// Any count above 0 counts as unlocked.
		if(charaGet>0){
			if(isJapanese){
				numName.text = charaNameList[flag];
			}else{
				numName.text = charaNameListEn[flag];
			}
			// At 50 or more the name turns yellow; from 1 to 49 its color is left as set on the
			// label.
			if(charaGet>49){
				numName.color = Color.yellow;
			}
			isOpenOk = true;
		}else{
			// Locked entries draw the sprite black at half transparency and do not set isOpenOk,
			// so clicks on them are ignored.
			spriteObj.color = new Color(0,0,0,0.5f);
			numName.text = "????";
		}
		// The shown number is one-based: flag 0 shows "01" and flag 23 shows "24".
		numLabel.text = (flag + 1).ToString("00");
		// Renames the object to the zero-padded index, e.g. "07", so that sorting the names as
		// text gives the same order as the indexes.
		gameObject.name = flag.ToString("00");
	}

	/// <summary>
	/// Unlock count read in ResetListObj; OnClick compares it with 49 again to decide whether the
	/// extra text is shown.
	/// </summary>
	int charaGet;

	/// <summary>
	/// Runs when the entry is clicked; only entries that ResetListObj marked as unlocked respond.
	/// </summary>
	void OnClick () {
		if(isOpenOk){
			// Same sprite name that ResetListObj gave the list entry, so the popup shows the same
			// picture.
			string spriteName = "l" + charaFlag.ToString("00");
			string _charaName;
			string _charaCatch;
			string _charaText;
			string _charaSonogo;

			// Both branches pick from the lists by the same index and differ only in the language
			// of the lists.
			if(isJapanese){
				_charaName = charaNameList[charaFlag];
				_charaCatch = charaCatchList[charaFlag];
				_charaText = charaTextList[charaFlag];
				// For example, a count of 50 passes the extra text and a count of 49 passes null.
				if(charaGet > 49){
					_charaSonogo = charaSonogoList[charaFlag];
				}else{
					// Passing null, not an empty string, is what makes ZukanSubWindow.Reset hide
					// the extra-text label.
					_charaSonogo = null;
				}
			}else{
				_charaName = charaNameListEn[charaFlag];
				_charaCatch = charaCatchListEn[charaFlag];
				_charaText = charaTextListEn[charaFlag];
				if(charaGet > 49){
					_charaSonogo = charaSonogoListEn[charaFlag];
				}else{
					_charaSonogo = null;
				}
			}
			// Fills the popup first, so the animation that follows shows the new content.
			sub.Reset(spriteName, _charaName, _charaCatch, _charaText, _charaSonogo);
			// Plays the default clip on the popup's legacy Animation component.
			popupObj.animation.Play();
		}
	}
}
