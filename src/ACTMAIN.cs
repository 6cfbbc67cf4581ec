/*
 * Runs one match frame by frame: ActMain paces the loop, reads the pad and hands each frame to the
 * handler of the current iゲーム状態 before drawing and playing queued sounds. Events type out script
 * text and switch state in EventEnd. Play moves the player and the balls, and may start an event
 * or a pause. Pause, clear and game over end the loop by returning a value other than Iアクト続行,
 * which ActMain passes on.
 */
using DxLibDLL;

namespace lifting {
	partial class GAME {
		/// <summary>
		/// Below zero, so it never equals a menu cursor position, and apart from the -1 that
		/// ActMain returns when Escape or a closed window ends the loop.
		/// </summary>
		const int Iアクト続行 = -2;
		
		//＝＝ＡＣＴＭＡＩＮ＝＝
		private static int ActMain() {
			int iアクト最終カード = Iアクト続行;
			bgmＢＧＭ.Play(IＢＧＭ＿ＢＧＭ１);
			i現在時刻 = DX.GetNowCount();
			while(iアクト最終カード == Iアクト続行 && DX.ProcessMessage() == 0 && DX.CheckHitKey(DX.KEY_INPUT_ESCAPE) == 0) {
				// Busy-waits until D１フレーム時間 ms have passed since the last frame began; the time is
				// then taken afresh, so a late frame is not made up.
				while(DX.GetNowCount() - i現在時刻 < D１フレーム時間) {;}
				i現在時刻 = DX.GetNowCount();
				if(i現在時刻 - iＦＰＳ計測時刻 >= 1000) {
					iＦＰＳ       = iＦＰＳカウンタ;
					iＦＰＳカウンタ=0;
					iＦＰＳ計測時刻 = i現在時刻;
				}
				KeyInput();
				
				if(iゲーム状態 == I状態＿イベント) {
					ActEvent();
				}else if(iゲーム状態 == I状態＿プレイ) {
					ActPlay();
				}else if(iゲーム状態 == I状態＿ポーズ) {
					iアクト最終カード = ActPause();
				}else if(iゲーム状態 == I状態＿ゲームクリア) {
					iアクト最終カード = ActGameClear();
				}else if(iゲーム状態 == I状態＿ゲームオーバー) {
					iアクト最終カード = ActGameOver();
				}
				
				DrawActScreen();
				
				seＳＥ.Play();
				
				iアニメカウンタ++;
				if(iアニメカウンタ >= I最大アニメカウンタ) iアニメカウンタ=0;
				
				iＦＰＳカウンタ ++;
			}
			bgmＢＧＭ.Stop();
			if(iアクト最終カード == Iアクト続行) return -1;
			return iアクト最終カード;
		}
		public static void KeyInput() {
			int iキー取得       = DX.GetJoypadInputState(DX.DX_INPUT_KEY_PAD1);
			// Keeps only bits that are down now and were not down last frame: Down (0x1) held,
			// then Down plus 0x10, gives an edge of 0x10.
			iエッジ入力 =  iキー取得 & ~i入力;
			i入力             = iキー取得;
		}
		//＝＝イベント＝＝
		public static void ActEvent() {
			if(bキーウェイトフラグ == true) {
				if((iエッジ入力 &kcキーコンフィグ.iキー[Iキー＿決定]) != 0) {
					seＳＥ.FlagOn(IＳＥ＿決定);
					bキーウェイトフラグ = false;
				}
				return;
			}
			i文字表示カウンタ++;
			if(i文字表示カウンタ < I文字表示時間) return;
			i文字表示カウンタ = 0;
			
			string s文 = (string)as文章[i参照行位置];
			// A line starting with G sets iイベントＣタイプ from the text after the G and is used up in
			// one step.
			if(s文.StartsWith("G")) {
				iイベントＣタイプ = int.Parse(s文.Substring(1));
				i参照文字位置 = s文.Length;
			}else {
				char c文字 = s文[i参照文字位置];
				i参照文字位置++;
				if(c文字 == '@') {
					Kaigyou();
				}else if(c文字 == 'B') {
					bキーウェイトフラグ = true;
				}else if(c文字 == 'E') {
					bイベント終了フラグ = true;
				}else {
					sテキストバッファ[i描画カーソルＹ] += c文字;
					i描画カーソルＸ++;
					if(i描画カーソルＸ >= Iテキストバッファ幅) Kaigyou();
				}
			}
			if(i参照文字位置 >= s文.Length) {
				i参照行位置++;
				i参照文字位置 = 0;
			}
			if(bイベント終了フラグ == true) EventEnd();
		}
		static void EventEnd() {
			if(iイベント番号 == Iイベント＿スタート) {
				iゲーム状態 = I状態＿プレイ;
			}else if(iイベント番号 == Iイベント＿台風直撃) {
				b台風フラグ = true;
				bgmＢＧＭ.Play(IＢＧＭ＿ＢＧＭ２);
				iゲーム状態 = I状態＿プレイ;
			}else if(iイベント番号 == Iイベント＿台風通過) {
				b台風フラグ = false;
				bgmＢＧＭ.Play(IＢＧＭ＿ＢＧＭ１);
				iゲーム状態 = I状態＿プレイ;
			}else if(iイベント番号 == Iイベント＿ゲームクリア) {
				iゲーム状態 = I状態＿ゲームクリア;
				iクリアカウンタ = 0;
				ResultReady();
			}else if(iイベント番号 == Iイベント＿ゲームオーバー) {
				iゲーム状態 = I状態＿ゲームオーバー;
				iオーバーカウンタ = 0;
				i最大カーソル位置 = 1;
				iカーソル位置     = 0;
			}
		}
		//＝＝プレイ＝＝
		public static void ActPlay() {
			RolePlay();
			TimeCount();
			// RolePlay can start an event, and then the rest of this frame is skipped.
			if(iゲーム状態 != I状態＿プレイ) return;
			
			int i移動前使用数 = iＣ使用数;
			P_Act();
			C_Act();
			// If iＣ使用数 drops across P_Act and C_Act, the game-over event starts and this frame's
			// hit checks are skipped.
			if(iＣ使用数 < i移動前使用数) {
				EventReady(Iイベント＿ゲームオーバー);
				return;
			}
			Hit_Chara();
			Popup();
			WaveMove();
			
			if((iエッジ入力 &kcキーコンフィグ.iキー[Iキー＿ポーズ]) != 0) {
				iゲーム状態 = I状態＿ポーズ;
				i最大カーソル位置 = 1;
				iカーソル位置     = 0;
			}
		}
		public static void TimeCount() {
			i時間カウンタ++;
			if(i時間カウンタ >= I最大時間カウンタ) {
				i時間カウンタ = 0;
				i時間秒++;
				if(i時間秒 >= 60) {
					i時間秒 = 0;
					i時間分++;
				}
			}
		}
		static void WaveMove() {
			if(bウェーブフラグ == false) return;
			iウェーブカウンタ++;
			if(iウェーブカウンタ >= Iウェーブ最大カウンタ) {
				iウェーブカウンタ = 0;
				iウェーブＩＤＸ++;
				if(iウェーブＩＤＸ >= I観客列数) bウェーブフラグ = false;
			}
		}
		//＝＝ポーズ・ゲームクリア・ゲームオーバー＝＝
		public static int ActPause() {
			int i選択 = MenuSelect();
			// Choice 0 resumes play; any other choice is returned and ends ActMain.
			if(i選択 == 0) {
				iゲーム状態 = I状態＿プレイ;
				return Iアクト続行;
			}
			return i選択;
		}
		public static int ActGameClear() {
			WaveMove();
			if(iクリアカウンタ < I最大クリアカウンタ) {
				iクリアカウンタ++;
			}else if((iエッジ入力 &kcキーコンフィグ.iキー[Iキー＿決定]) != 0) {
				seＳＥ.FlagOn(IＳＥ＿決定);
				return 1;
			}
			return Iアクト続行;
		}
		public static int ActGameOver() {
			if(iオーバーカウンタ < I最大オーバーカウンタ) {
				iオーバーカウンタ++;
				return Iアクト続行;
			}
			return MenuSelect();
		}
		static int MenuSelect() {
			if((iエッジ入力 &DX.PAD_INPUT_DOWN) != 0) Zougen(ref iカーソル位置, 1,i最大カーソル位置);
			if((iエッジ入力 &DX.PAD_INPUT_UP  ) != 0) Zougen(ref iカーソル位置,-1,i最大カーソル位置);
			if((iエッジ入力 &kcキーコンフィグ.iキー[Iキー＿決定]) != 0) {
				seＳＥ.FlagOn(IＳＥ＿決定);
				return iカーソル位置;
			}
			return Iアクト続行;
		}
	}
}
