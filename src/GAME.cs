/*
 * Runs a DxLib lifting game as one static class. Main starts the library, loads graphics and sound
 * through GAMELoad, then loops: a title menu leads either to the play loop (ActInit then the act
 * loop, repeated on retry) or to the key configuration screen. Fixed pools of CHARA and POP
 * objects are shared static state; each pool has a use count that lets loops stop once every live
 * entry has been visited. Role.csv rows, replayed by RolePlay at exact time stamps, spawn balls,
 * set the wind and start scripted text events. Each menu loop waits out a 1/60 s frame and builds
 * edge input from the previous frame's pad bits.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DxLibDLL; 

namespace lifting {
	partial class GAME {
		public const int Iウインドウ幅     = 800;
		public const int Iウインドウ高     = 600;
		public const int I枠ベースＸ        = 170;
		public const int I枠ベースＹ        =  25;
		public const int IマップベースＸ       = 0;
		public const int IマップベースＹ       = 0;
		public const int I画面幅         = 800;
		public const int I画面高         = 600;
		public const int I窓ベースＸ        = 125;
		public const int I窓ベースＹ        = 250;
		public const int I地面座標         = 570;
		public const int IＰＣサイズ        = 64;
		public const int IＰＣＨサイズ       = 32;
		public const int IＰ実半径        = 16;
		public const double DＰ移動速度    = 5.0;
		public static double DＰ重力加速度   = 0.2;
		public const double DＰジャンプ力   = 7.5;
		/// <summary>
		/// Per-state hitbox half-sizes, Y offsets and score awards; indexed by player state, with
		/// the same eight indices as the IＧＨＰ＿ constants (6 is the sliding box: 30 by 10, moved 20
		/// down).
		/// </summary>
		public	static readonly int[] IＰ実ＨサイズＸ = {15,15,15,18,18,10,30,15};
		public	static readonly int[] IＰ実ＨサイズＹ = {30,30,30,25,25,25,10,30};
		public	static readonly int[] IＰオフセットＹ = {0,0,0,0,0,0,20,0};
		public	static readonly int[] IＰ加算スコア = {100,120,120,110,110,200,300,100};
		public const int IＰ最大走カウンタ   = 20;
		public const int IＰ最大蹴カウンタ   = 20;
		public const int IＰ最大蹴待カウンタ =20;
		/// <summary>
		/// Kick hitbox centre: X offset is multiplied by the facing from GetMuki, Y offset is added
		/// downward.
		/// </summary>
		public const int IＰ蹴Ｘ = 20;
		public const int IＰ蹴Ｙ = 17;
		public const int IＰ蹴実ＨＸ    = 12;
		public const int IＰ蹴実ＨＹ    = 10;
		public const int IＰ最大滑カウンタ   = 20;
		/// <summary>
		/// Coefficients passed to CHARA.Reflect, one for body contact and one for kicks.
		/// </summary>
		public const int IＰ反射係数＿本体  = 80;
		public const int IＰ反射係数＿蹴り  = 120;
		/// <summary>
		/// Size of the chキャラ pool.
		/// </summary>
		const  int IＣ最大数       =100;
		public const int IＣＣサイズ     = 32;
		public const int IＣＣＨサイズ    = 16;
		public const int IＣ実ＨサイズＸ   = 16;
		public const int IＣ実ＨサイズＹ   = 16;
		public const int IＣ実半径     = 16;
		public static double DＣ重力加速度   = 0.1;
		public const double DＣ最低反射速度Ｙ  =-4.0;
		public const int IＣ最大無敵カウンタ  =30;
		
		public const int I接触ボールスコア  = 10;
		
		const int Iリフティング回数桁数  = 5;
		const int I最大ロール数        = 200;
		const int Iポップ最大数       =  50;
		public static int Iポップ最大カウンタ  =30;
		public const int I消去余裕幅     = 50;
		const int Iスコア桁数        = 10;
		const int I風速桁数        =  3;
		
		public static int I観客列数            = 50;
	    public static int Iウェーブ間隔            = 10;
	    public static int Iウェーブ最大カウンタ            =  8;
		
		const int I表示分桁数        =  2;
		const int I表示秒桁数        =  2;
		const int I分桁数          =  2;
		const int I秒桁数          =  2;
		const int I秒以下桁数        =  2;
		const int I最大時間カウンタ    =60;
		const int I最大オーバーカウンタ  =60;
		const int I最大クリアカウンタ   =120;
		/// <summary>
		/// Title animation period; DrawTitleScreen divides the counter by half of it, giving frame
		/// index 0 or 1.
		/// </summary>
		public const int I最大アニメカウンタ =20;
		const int Iテキストバッファ幅   = 25;
		const int Iテキストバッファ高   =  5;
		const int I文字表示時間      =  3;
		const int I点滅時間        = 10;
		const int Iフォントサイズ      = 16;
		/// <summary>
		/// Size of one digit cell in number.png; GAMELoad cuts digit i at x = 10*i.
		/// </summary>
		const int I数値画像幅  =10;
		const int I数値画像高   =16;
		
		public const string S画像フォルダ   = "graphic\\";
		public const string S音フォルダ     = "sound\\";
		public const string Sデータフォルダ = "data\\";
		public const string Sアザーフォルダ = "other\\";
		public const bool Bデバッグモード   = false;
		
		public static KEYCONFIG kcキーコンフィグ = new KEYCONFIG();
		
		public const int IＢＧＭＳＨ最大数 = 2;
		public const int IＢＧＭ＿ＢＧＭ１  = 0;
		public const int IＢＧＭ＿ＢＧＭ２  = 1;
		public static BGM bgmＢＧＭ = new BGM();

		public const int IＳＥＳＨ最大数 = 10;
		public const int IＳＥ＿セレクト  = 0;
		public const int IＳＥ＿決定   = 1;
		public const int IＳＥ＿リフティング = 2;
		public const int IＳＥ＿キック   = 3;
		public const int IＳＥ＿歓声    = 4;
		public static SE seＳＥ = new SE();
		
		 /// <summary>
		 /// Graphic handle tables, indexed by the IＧＨ constants that follow each one.
		 /// </summary>
		 static int[] i汎用ＧＨ = new int[10];
		public const int IＧＨ汎＿タイトル  = 0;
		public const int IＧＨ汎＿汎用窓   = 1;
		public const int IＧＨ汎＿枠上        = 2;
		public const int IＧＨ汎＿結果窓    = 3;
		public const int IＧＨ汎＿風向き    = 4;
		
		static int[] i背景ＧＨ = new int[10];
		public const int IＧＨ背＿背景  = 0;
		public const int IＧＨ背＿観客１ = 1;
		public const int IＧＨ背＿観客２ = 2;
		
		public static int[] iプレイヤーＧＨ = new int[10];
		public const int IＧＨＰ＿棒立ち =0;
		public const int IＧＨＰ＿走り１ =1;
		public const int IＧＨＰ＿走り２ =2;
		public const int IＧＨＰ＿上昇  =3;
		public const int IＧＨＰ＿下降  =4;
		public const int IＧＨＰ＿蹴り  =5;
		public const int IＧＨＰ＿滑り  =6;
		public const int IＧＨＰ＿礼    =7;
		
		static int[] iＰ表情ＧＨ = new int[4];
		public const int IＧＨ表情＿笑顔 =0;
		public const int IＧＨ表情＿得意 =1;
		public const int IＧＨ表情＿動揺 =2;
		public const int IＧＨ表情＿泣顔 =3;
		
		public static int[] iキャラＧＨ = new int[10];
		
		static int i数字一括ＧＨ = 0;
		static int[] i数字ＧＨ = new int[10];
		public static PLAYER plプレイヤー = new PLAYER();
		/// <summary>
		/// Entries are null until GAMELoad fills the pool, so GAMELoad must run before ActInit,
		/// which calls SetValidFlag on every entry.
		/// </summary>
		public static CHARA[] chキャラ = new CHARA[IＣ最大数];

		/// <summary>
		/// Count of valid chキャラ entries; the scan loops stop once they have seen this many valid
		/// entries.
		/// </summary>
		private static int iＣ使用数 = 0;

		/// <summary>
		/// One Role.csv row: the minute, second and frame count at which it fires, a spawn
		/// position, a type, and an event string that RolePlay parses.
		/// </summary>
		struct ROLE {
			public int i分;
			public int i秒;
			public int iカウント;
			public int iＸ;
			public int iＹ;
			public int iタイプ;
			public string sイベント;
		}
		static ROLE[] rlロール = new ROLE[I最大ロール数];
		static int iロール数 = 0;
		/// <summary>
		/// Next row RolePlay compares with the clock; rows are consumed in file order.
		/// </summary>
		static int iロールＩＤＸ = 0;
		
		static POP[] poポップ = new POP[Iポップ最大数];
		static int iポップ使用数 = 0;
		
		static int iリフティング回数=0;
		static int i最高リフティング回数  = 0;
		
		public static int i接触ボール数  = 0;
		static int i最高接触ボール数  = 0;
		
		/// <summary>
		/// Typhoon state: the direction is in degrees, drawn as a rotated arrow, and the speed is
		/// drawn with three digits.
		/// </summary>
		public static bool b台風フラグ   = false;
		public static int i台風風向き     = 0;
		public static int i台風風速     = 0;
		public static bool bウェーブフラグ = false;
		static int iウェーブカウンタ = 0;
		static int iウェーブＩＤＸ   = 0;
		
		/// <summary>
		/// Event numbers; RolePlay takes the number written after the event keyword in Role.csv and
		/// passes it to EventReady, so the CSV values must match these.
		/// </summary>
		public const int Iイベント＿スタート      = 0;
		public const int Iイベント＿台風直撃      =10;
		public const int Iイベント＿台風通過      =11;
		public const int Iイベント＿ゲームクリア  =80;
		public const int Iイベント＿ゲームオーバー=90;
		
		static int iイベント番号   = 0;
		static bool bイベント終了フラグ = false;
		/// <summary>
		/// Script lines for the current event; a line starting with "G" carries an expression index
		/// taken from the IＧＨ表情 constants.
		/// </summary>
		static System.Collections.ArrayList as文章 = new System.Collections.ArrayList();
		/// <summary>
		/// The five rows of event text shown in the window; Kaigyou scrolls them.
		/// </summary>
		static string[] sテキストバッファ = new string[Iテキストバッファ高];
		static int iイベントキャラ  = 0;
		static int iイベントＣタイプ = 0;
		static bool bキーウェイトフラグ  = false;
		static int i文字表示カウンタ = 0;
		static int i点滅カウンタ   = 0;
		static  bool b点滅スイッチ   = false;
		static int i描画カーソルＸ = 0;
		static int i描画カーソルＹ = 0;
		static int i参照行位置   = 0;
		static int i参照文字位置 = 0;
		
		static int iスコア=0;
		static int iハイスコア=0;
		static int i時間分 =0;
		static int i時間秒 =0;
		
		
		public static int i時間カウンタ   =0;
		public static int iアニメカウンタ = 0;
		public const int I状態＿イベント  =1;
		public const int I状態＿プレイ   =2;
		public const int I状態＿ポーズ   =3;
		public const int I状態＿ゲームクリア  = 80;
		public const int I状態＿ゲームオーバー=90;
		public static int iゲーム状態     = 0;
		
		/// <summary>
		/// Pad bits held this frame, and the bits that went from released to pressed since the last
		/// frame.
		/// </summary>
		static int i入力=0;
		static int iエッジ入力=0;
		const int Iキー＿決定   =0;
		const int Iキー＿キャンセル=1;
		const int Iキー＿ジャンプ  =2;
		const int Iキー＿キック   =3;
		const int Iキー＿ポーズ   =4;
		static int iオーバーカウンタ   = 0;
		static int iクリアカウンタ    = 0;
		
		private static int iカーソル位置 = 0;
		private static int i最大カーソル位置 = 0;
		const int I入力時間 = 10;
		
		static int iＦＰＳ = 0;
		static int iＦＰＳカウンタ = 0;
		static int iＦＰＳ計測時刻 = 0;
		/// <summary>
		/// One frame at 60 fps in milliseconds (1000/60).
		/// </summary>
		const double D１フレーム時間 = 16.66666666666666667;
		static int i現在時刻 = 0;
		
		
		static void Main(string[] args) {
			bool bエラーフラグ    = false;
			int iタイトル番号     = 0;
			int iアクト最終カード = 0;
			int iキーコンフィグ最終カード = 0;
			
			// Windowed 800x600 at 16-bit colour; drawing goes to the back buffer, so each screen
			// appears only when ScreenFlip is called.
			DX.SetMainWindowText("LIFTING IN TYPHOON");
			DX.ChangeWindowMode(DX.TRUE);
			DX.SetGraphMode(I画面幅,I画面高,16);
			if(DX.DxLib_Init() == -1) return;
			DX.SetDrawScreen(DX.DX_SCREEN_BACK);
			
			// Vsync is off; the loops pace frames themselves with a busy-wait on GetNowCount.
			DX.SetWaitVSyncFlag(DX.FALSE);
			DX.ChangeFont("ＭＳ ゴシック");
			DX.SetFontSize(Iフォントサイズ);
			// Files are read through DX archives that use the dat extension.
			DX.SetUseDXArchiveFlag(DX.TRUE);
 			DX.SetDXArchiveExtension("dat");
			
			if(GAMELoad() == -1) {
				DX.DxLib_End();
				return;
			}

			if(KeyConfigInit() == -1) {
				DX.DxLib_End();
				return;
			}
			
			// Records are reset once per run, so they carry over across retries and returns to the
			// title.
			iハイスコア=0;i最高リフティング回数=0;i最高接触ボール数=0;
			
			while(true) {
				NowLoading();

				TitleInit();

				iタイトル番号 = TitleMain();
				
				// Cursor 0 starts play; ActMain returning 0 re-runs ActInit (retry), 1 returns to
				// the title, and -1 is an error.
				if(iタイトル番号 == 0) {
					while(true) {
						if(ActInit() == -1) {
							bエラーフラグ = true;
							break;
						}
						iアクト最終カード = ActMain();
						if(iアクト最終カード == -1) {
							bエラーフラグ = true;
							break;
						}else if(iアクト最終カード == 0) {
							continue;
						}else if(iアクト最終カード == 1) {
							break;
						}
					}
				}else if(iタイトル番号 == 1) {
					NowLoading();
					iキーコンフィグ最終カード = KeyConfigMain();
					if(iキーコンフィグ最終カード == -1) {
						bエラーフラグ = true;
						break;
					}
				}else {
					break;
				}
				if(bエラーフラグ == true) break;
			}
			DX.DxLib_End();
		}
		//＝＝ＧＡＭＥＬｏａｄ＝＝
		static int GAMELoad() {
			// Loads every graphic, slices the digit strip, loads BGM and sound effects, and
			// creates the object pools; returns 0.
			NowLoading();
			i汎用ＧＨ[IＧＨ汎＿タイトル  ] = DX.LoadGraph(S画像フォルダ+"title.jpg"     );
			i汎用ＧＨ[IＧＨ汎＿汎用窓   ] = DX.LoadGraph(S画像フォルダ+"window.png"    );
			i汎用ＧＨ[IＧＨ汎＿枠上     ] = DX.LoadGraph(S画像フォルダ+"frame_top.png" );
			i汎用ＧＨ[IＧＨ汎＿結果窓   ] = DX.LoadGraph(S画像フォルダ+"result.png"    );
			i汎用ＧＨ[IＧＨ汎＿風向き   ] = DX.LoadGraph(S画像フォルダ+"kazamuki.png"  );
			
			i背景ＧＨ[IＧＨ背＿背景   ]     = DX.LoadGraph(S画像フォルダ+"backscreen.png");
			i背景ＧＨ[IＧＨ背＿観客１  ]     = DX.LoadGraph(S画像フォルダ+"audience1.png" );
			i背景ＧＨ[IＧＨ背＿観客２  ]     = DX.LoadGraph(S画像フォルダ+"audience2.png" );
			
			iプレイヤーＧＨ[IＧＨＰ＿棒立ち] = DX.LoadGraph(S画像フォルダ+"player_stay.png");
			iプレイヤーＧＨ[IＧＨＰ＿走り１] = DX.LoadGraph(S画像フォルダ+"player_run1.png");
			iプレイヤーＧＨ[IＧＨＰ＿走り２] = DX.LoadGraph(S画像フォルダ+"player_run2.png");
			iプレイヤーＧＨ[IＧＨＰ＿上昇  ] = DX.LoadGraph(S画像フォルダ+"player_jump.png");
			iプレイヤーＧＨ[IＧＨＰ＿下降  ] = DX.LoadGraph(S画像フォルダ+"player_fall.png");
			iプレイヤーＧＨ[IＧＨＰ＿蹴り  ] = DX.LoadGraph(S画像フォルダ+"player_kick.png");
			iプレイヤーＧＨ[IＧＨＰ＿滑り  ] = DX.LoadGraph(S画像フォルダ+"player_sliding.png");
			iプレイヤーＧＨ[IＧＨＰ＿礼    ] = DX.LoadGraph(S画像フォルダ+"player_rei.png");
			
			iＰ表情ＧＨ[IＧＨ表情＿笑顔] = DX.LoadGraph(S画像フォルダ+"pface_nikkori.png");
			iＰ表情ＧＨ[IＧＨ表情＿得意] = DX.LoadGraph(S画像フォルダ+"pface_ehhen.png");
			iＰ表情ＧＨ[IＧＨ表情＿動揺] = DX.LoadGraph(S画像フォルダ+"pface_awaawa.png");
			iＰ表情ＧＨ[IＧＨ表情＿泣顔] = DX.LoadGraph(S画像フォルダ+"pface_shikushiku.png");
			
			iキャラＧＨ[0] = DX.LoadGraph(S画像フォルダ+"chara1.png");
			iキャラＧＨ[1] = DX.LoadGraph(S画像フォルダ+"chara2.png");
			
			i数字一括ＧＨ = DX.LoadGraph(S画像フォルダ+"number.png");
			// Each digit handle refers to a 10x16 region of the shared strip handle.
			for(int i = 0 ; i < 10 ; i++) {
				i数字ＧＨ[i] = DX.DerivationGraph(I数値画像幅*i,0,I数値画像幅,I数値画像高,i数字一括ＧＨ);
			}
			
			bgmＢＧＭ.Load();
			bgmＢＧＭ.SetLoopPosition(IＢＧＭ＿ＢＧＭ１, 19300);
			bgmＢＧＭ.SetLoopPosition(IＢＧＭ＿ＢＧＭ２, 34000);
			seＳＥ.Load();

			// Pools are allocated once here and reused across plays by clearing their valid flags.
			for(int i = 0 ; i < IＣ最大数 ; i++) {
				chキャラ[i] = new CHARA();
			}

			for(int i = 0 ; i < Iポップ最大数 ; i++) {
				poポップ[i] = new POP();
			}

			return 0;
		}
		/// <summary>
		/// Shows the loading text and then blocks for one second.
		/// </summary>
		static void NowLoading() {
			DX.ClearDrawScreen();
			DX.DrawString(I画面幅-250,I地面座標+10,"ＮＯＷ　ＬＯＡＤＩＮＧ．．．",DX.GetColor(255,255,255));
			DX.ScreenFlip();
			DX.WaitTimer(1000);
		}
		//＝＝ＴＩＴＬＥ＝＝
		static void TitleInit() {
			// Three title entries, cursor 0 to 2.
			i最大カーソル位置 = 2;
			iカーソル位置     = 0;
		}
		/// <summary>
		/// Runs title frames until the decide key is pressed and returns the chosen cursor; returns
		/// -1 when ProcessMessage fails or Escape is held.
		/// </summary>
		static int TitleMain() {
			bool bキー決定フラグ = false;
			int iカーソル記憶 = 0;
			i現在時刻 = DX.GetNowCount();
			while(DX.ProcessMessage() == 0 && DX.CheckHitKey(DX.KEY_INPUT_ESCAPE) == 0) { 
				// Busy-waits until a full frame time has passed since the previous frame.
				while(DX.GetNowCount() - i現在時刻 < D１フレーム時間) {;}
				i現在時刻 = DX.GetNowCount();
				// Once at least 1000 ms have passed since the last sample, the frame count becomes
				// the FPS value and counting restarts.
				if(i現在時刻 - iＦＰＳ計測時刻 >= 1000) {
					iＦＰＳ       = iＦＰＳカウンタ;
					iＦＰＳカウンタ=0;
					iＦＰＳ計測時刻 = i現在時刻;
				}
				int iキー取得       = DX.GetJoypadInputState(DX.DX_INPUT_KEY_PAD1);
				// Bits that are pressed now but were not pressed last frame; for example, previous
				// 0101 and current 0110 give edge 0010, so a held key moves the cursor only once.
				iエッジ入力 =  iキー取得 & ~i入力;
				i入力             = iキー取得;
				
				if((iエッジ入力 &DX.PAD_INPUT_DOWN) != 0) {
					iカーソル位置++;
					if(iカーソル位置 > i最大カーソル位置) iカーソル位置 = 0;
					seＳＥ.FlagOn(IＳＥ＿セレクト);
				}
				if((iエッジ入力 &DX.PAD_INPUT_UP) != 0) {
					iカーソル位置--;
					if(iカーソル位置 < 0) iカーソル位置 = i最大カーソル位置;
					seＳＥ.FlagOn(IＳＥ＿セレクト);
				}
				if((iエッジ入力 &kcキーコンフィグ.iキー[Iキー＿決定]) != 0) {
					seＳＥ.FlagOn(IＳＥ＿決定);
					iカーソル記憶 = iカーソル位置;
					bキー決定フラグ = true;
				}

				DrawTitleScreen();
				
				seＳＥ.Play();
				
				iアニメカウンタ++;
				if(iアニメカウンタ >= I最大アニメカウンタ) iアニメカウンタ=0;

				iＦＰＳカウンタ ++;
				// The return comes after the frame is drawn and Play runs, so the decide sound
				// flagged this frame is played.
				if(bキー決定フラグ == true) {
					return iカーソル記憶;
				}
			}
			return -1;
		}
		/// <summary>
		/// Adds the step and wraps the value: below 0 it becomes the maximum, above the maximum it
		/// becomes 0 (with maximum 2, value 2 plus 1 becomes 0). It also flags the select sound.
		/// </summary>
		private static void Zougen(ref int i値,int i増加量,int i最大値) {
			i値 = i値 + i増加量;
			if(i値 < 0) i値 = i最大値;
			if(i値 > i最大値) i値 = 0;
			seＳＥ.FlagOn(IＳＥ＿セレクト);
			
		}
		static void DrawTitleScreen() {
			int iコマ番号 = 0 ;
	
			DX.ClearDrawScreen();
			DX.DrawGraph(100,0,i汎用ＧＨ[IＧＨ汎＿タイトル],DX.FALSE);
			DX.DrawString(I画面幅/2-60,I地面座標-100,"ゲームスタート",DX.GetColor(255,255,255));
			DX.DrawString(I画面幅/2-60,I地面座標-70,"キーコンフィグ",DX.GetColor(255,255,255));
			DX.DrawString(I画面幅/2-60,I地面座標-40,"終了",DX.GetColor(255,255,255));
			
			// With the counter at 0..19 and a divisor of 10, frames 0-9 draw iキャラＧＨ[0] and frames
			// 10-19 draw iキャラＧＨ[1].
			iコマ番号 = iアニメカウンタ/(I最大アニメカウンタ/2);
			// The marker sits 10 px above each menu row, which are 30 px apart starting at ground
			// minus 100.
			DX.DrawGraph(I画面幅/2-110,I地面座標-110+30*iカーソル位置,iキャラＧＨ[iコマ番号],DX.TRUE);

			DX.ScreenFlip();
		}
		//＝＝ＫＥＹＣＯＮＦＩＧ＝＝
		private static int KeyConfigInit() {
			if(kcキーコンフィグ.init() == -1) {
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Rows 0..N-1 (N valid keys) rebind keys, row N restores the defaults and row N+1 saves
		/// and leaves; returns 0, or -1 when the save fails or the loop ends by Escape or window
		/// message.
		/// </summary>
		private static int KeyConfigMain() {
			bool bキー決定フラグ = false;
			int iエラーフラグ = 0;
			
			i最大カーソル位置 = kcキーコンフィグ.GetValidKeyNum()+1;
			iカーソル位置     = 0;
			
			i現在時刻 = DX.GetNowCount();
			while(DX.ProcessMessage() == 0 && DX.CheckHitKey(DX.KEY_INPUT_ESCAPE) == 0) { 
				while(DX.GetNowCount() - i現在時刻 < D１フレーム時間) {;}
				i現在時刻 = DX.GetNowCount();
				if(i現在時刻 - iＦＰＳ計測時刻 >= 1000) {
					iＦＰＳ       = iＦＰＳカウンタ;
					iＦＰＳカウンタ=0;
					iＦＰＳ計測時刻 = i現在時刻;
				}
				int iキー取得       = DX.GetJoypadInputState(DX.DX_INPUT_KEY_PAD1);
				iエッジ入力 =  iキー取得 & ~i入力;
				i入力             = iキー取得;
				
				if((iエッジ入力 &DX.PAD_INPUT_DOWN) != 0) {
					iカーソル位置++;
					if(iカーソル位置 > i最大カーソル位置) iカーソル位置 = 0;
					seＳＥ.FlagOn(IＳＥ＿セレクト);
				}
				if((iエッジ入力 &DX.PAD_INPUT_UP) != 0) {
					iカーソル位置--;
					if(iカーソル位置 < 0) iカーソル位置 = i最大カーソル位置;
					seＳＥ.FlagOn(IＳＥ＿セレクト);
				}
				
				

				// On a binding row, the whole newly pressed mask is passed to Set; a return of -1
				// from Set means no decide sound.
				if(iカーソル位置 < kcキーコンフィグ.GetValidKeyNum()) {
					if(iエッジ入力 != 0) {
						if(kcキーコンフィグ.Set(iカーソル位置,iエッジ入力)!= -1){
							seＳＥ.FlagOn(IＳＥ＿決定);
						}
					}
				}else {
					if((iエッジ入力 &kcキーコンフィグ.iキー[Iキー＿決定]) != 0) {
						seＳＥ.FlagOn(IＳＥ＿決定);
						if (iカーソル位置 == kcキーコンフィグ.GetValidKeyNum()) {
							kcキーコンフィグ.Reset();

						}else if (iカーソル位置 == kcキーコンフィグ.GetValidKeyNum()+1) {
							if(kcキーコンフィグ.SaveKeyConfigData() == -1) {
								iエラーフラグ = -1;
							}
							bキー決定フラグ = true;
						}	
					}
				}
				DrawKeyConfigScreen();
				
				seＳＥ.Play();
				iＦＰＳカウンタ ++;
				if(bキー決定フラグ == true) {
					return iエラーフラグ;
				}
			}
			return -1;
		}
		private static void DrawKeyConfigScreen() {
			DX.ClearDrawScreen();
			
			DX.DrawString(I画面幅/2-70,100,"キーコンフィグ",DX.GetColor(255,255,255));
			
			for(int i = 0 ; i < kcキーコンフィグ.GetValidKeyNum() ; i++) {
				// Rows begin at y 170 (the I枠ベースＸ value) and are 30 px apart; the arrow at the end
				// uses the same spacing.
				DX.DrawString(I画面幅/2-100,I枠ベースＸ+30*i,kcキーコンフィグ.GetButtonName(i),DX.GetColor(255,255,255));
				DX.DrawString(I画面幅/2+100,I枠ベースＸ+30*i,kcキーコンフィグ.GetButtonNo(i).ToString(),DX.GetColor(255,255,255));
			}
			DX.DrawString(I画面幅/2-100   ,I枠ベースＸ+30*kcキーコンフィグ.GetValidKeyNum()  ,"初期状態に戻す",DX.GetColor(255,255,255));
			DX.DrawString(I画面幅/2-100   ,I枠ベースＸ+30*(kcキーコンフィグ.GetValidKeyNum()+1),"戻る"       ,DX.GetColor(255,255,255));
			DX.DrawString(I画面幅/2-130,I枠ベースＸ+30*iカーソル位置                     ,"⇒"         ,DX.GetColor(255,255,255));
			
			DX.ScreenFlip();
		}
		
		//＝＝ＡＣＴＭＡＩＮ＝＝
		private static int ActInit() {
			if(ReadRoleData()== -1) {
				return -1;
			}
			
			iロールＩＤＸ=0;

			// The height offset uses the player's state before Init is called, so the start
			// position depends on that earlier state.
			plプレイヤー.Init(1.0*I画面幅/2,I地面座標-IＰ実ＨサイズＹ[plプレイヤー.GetState()]);
			for(int i = 0 ; i < IＣ最大数 ; i++) {
				chキャラ[i].SetValidFlag(DX.FALSE);
			}
			iＣ使用数=0;
			for(int i = 0 ; i < Iポップ最大数 ; i++) {
				poポップ[i].SetValidFlag(DX.FALSE);
			}
			iポップ使用数=0;
			
			iリフティング回数=0;
			i接触ボール数=0;
			
			b台風フラグ   =false;
			i台風風向き     = 0;
			i台風風速     = 0;
			bウェーブフラグ = false;
			iウェーブカウンタ = 0;
			iウェーブＩＤＸ   =0;
			
			i時間分 =0;
			i時間秒 =0;
			i時間カウンタ =0;
			
			iアニメカウンタ = 0;
			
			// EventReady sets the game state to the event state, so play begins with the opening
			// text.
			EventReady(Iイベント＿スタート);

			iスコア=0;
			
			return 0;
		}
		/// <summary>
		/// Resets the text cursors and flags and builds the script for the current event number; an
		/// unknown number leaves the script empty.
		/// </summary>
		private static void EventInit() {
			bイベント終了フラグ = false;
			bキーウェイトフラグ  = false;
			i描画カーソルＸ = 0;
			i描画カーソルＹ = 0;
			i参照行位置   = 0;
			i参照文字位置 = 0;
			i文字表示カウンタ = 0;
		
			as文章.Clear();
			if(iイベント番号 == Iイベント＿スタート) {
				as文章.Add("G"+IＧＨ表情＿笑顔);
				as文章.Add("なでしこジャパンの活躍を見て、私もサッカーをしてみたいなあと思ったのですが、");
				as文章.Add("まずは基礎からという事で、リフティング大会に参加してみましたB");
				as文章.Add("@新記録目指して頑張りましょう！BE");
			}else if(iイベント番号 == Iイベント＿台風直撃) {
				as文章.Add("G"+IＧＨ表情＿動揺);
				as文章.Add("うわぁ～、このスタジアムに台風が直撃したようです！！B");
				as文章.Add("@風に気を付けないといけませんねBE");
			}else if(iイベント番号 == Iイベント＿台風通過) {
				as文章.Add("G"+IＧＨ表情＿笑顔);
				as文章.Add("台風はどこかへ行ってしまったみたいですねB");
				as文章.Add("@うふふ、一安心ですねB");
				as文章.Add("G"+IＧＨ表情＿得意);
				as文章.Add("@残り時間もあとわずかです、頑張りましょう！BE");
			}else if(iイベント番号 == Iイベント＿ゲームクリア) {
				as文章.Add("G"+IＧＨ表情＿笑顔);
				as文章.Add("終了で～すB");
				as文章.Add("G"+IＧＨ表情＿得意);
				as文章.Add("@結果はどうだったでしょうか？");
				as文章.Add("@電光掲示板を確認しましょうBE");
			}else if(iイベント番号 == Iイベント＿ゲームオーバー) {
				as文章.Add("G"+IＧＨ表情＿動揺);
				as文章.Add("うわぁ、やられちゃいました……BE");
			}
			for(int i =0 ; i < Iテキストバッファ高 ; i++) {
				sテキストバッファ[i] = string.Empty;
			}
			iイベントキャラ  = 0;
			iイベントＣタイプ = 0;
		}
		/// <summary>
		/// Checks each valid ball, first against the player's body box and, only if that misses and
		/// the player is kicking, against the kick box. A body hit reflects using a third of the
		/// player's vertical speed; a kick reflects with no player speed and the stronger
		/// coefficient. Either hit scores by current state.
		/// </summary>
		public static void Hit_Chara() {
			int i使用数チェック=iＣ使用数;
			int iカウンタ=0;
			for(int i = 0 ; i < IＣ最大数 ; i++) {
				if(chキャラ[i].GetValidFlag() == DX.FALSE) continue;
				iカウンタ++;
				if(chキャラ[i].HitCheck(plプレイヤー.GetX(),plプレイヤー.GetY()+IＰオフセットＹ[plプレイヤー.GetState()],IＰ実ＨサイズＸ[plプレイヤー.GetState()],IＰ実ＨサイズＹ[plプレイヤー.GetState()])) {
						chキャラ[i].Reflect(plプレイヤー.GetX(),plプレイヤー.GetY()+IＰオフセットＹ[plプレイヤー.GetState()],0,plプレイヤー.GetVY()/3.0,IＰ反射係数＿本体,IＰ加算スコア[plプレイヤー.GetState()]);
						seＳＥ.FlagOn(IＳＥ＿リフティング);
				}else if(plプレイヤー.GetState() == IＧＨＰ＿蹴り &&
					chキャラ[i].HitCheck(plプレイヤー.GetX()+IＰ蹴Ｘ*plプレイヤー.GetMuki(),plプレイヤー.GetY()+IＰ蹴Ｙ,IＰ蹴実ＨＸ,IＰ蹴実ＨＹ))  {
						chキャラ[i].Reflect(plプレイヤー.GetX()+IＰ蹴Ｘ*plプレイヤー.GetMuki(),plプレイヤー.GetY()+IＰ蹴Ｙ,0,0,IＰ反射係数＿蹴り,IＰ加算スコア[plプレイヤー.GetState()]);
						seＳＥ.FlagOn(IＳＥ＿キック);
				}
				// Stops after visiting as many valid entries as the count held at the start of the
				// call.
				if(i使用数チェック == iカウンタ)return;
			}
			
		}
		public static void P_Act() {
			int dx=0,dy=0;
			bool J_Flag=false;
			// Held bits, not edges, so movement repeats every frame; left and right together
			// cancel to dx 0.
			if((i入力 &DX.PAD_INPUT_LEFT ) != 0)  dx--;
			if((i入力 &DX.PAD_INPUT_RIGHT) != 0)  dx++;
			if((i入力 &DX.PAD_INPUT_UP   ) != 0)  dy--;
			if((i入力 &DX.PAD_INPUT_DOWN ) != 0)  dy++;
			if((i入力 &kcキーコンフィグ.iキー[Iキー＿ジャンプ]   ) != 0) {
				J_Flag=true;
			}
			plプレイヤー.Move(dx,dy,J_Flag);

			// Kick is called on every frame the key is held.
			if((i入力 &kcキーコンフィグ.iキー[Iキー＿キック]) != 0)  plプレイヤー.Kick();
		}
		/// <summary>
		/// Each CHARA.Move receives the running visit counter and the live use count by reference;
		/// the scan ends when the counter reaches the count taken at the start.
		/// </summary>
		public static void C_Act() {
			int i使用数チェック=iＣ使用数;
			int iカウンタ=0;
			for(int i = 0 ; i < IＣ最大数 ; i++) {
				chキャラ[i].Move(ref iカウンタ,ref iＣ使用数,plプレイヤー.GetX(),plプレイヤー.GetY());
				if(i使用数チェック == iカウンタ) return;
			}
		}
		public static void Popup() {
			int i使用数チェック=iポップ使用数;
			int iカウンタ=0;
			for(int i = 0 ; i < Iポップ最大数 ; i++) {
				poポップ[i].Move(ref iカウンタ,ref iポップ使用数);
				if(i使用数チェック == iカウンタ) return;
			}
		}
		
		/// <summary>
		/// Fires every row whose time stamp exactly equals the current minute, second and frame
		/// count, so several rows can share one moment. It stops at the first row that does not
		/// match, so rows must be in time order and each stamp must be reached exactly.
		/// </summary>
		public static void RolePlay() {
			while(true) {
				if( rlロール[iロールＩＤＸ].i分     == i時間分 &&
					rlロール[iロールＩＤＸ].i秒     == i時間秒 &&
					rlロール[iロールＩＤＸ].iカウント == i時間カウンタ ) {
					if(rlロール[iロールＩＤＸ].sイベント.IndexOf("イベント") != -1) {
						EventReady(int.Parse(rlロール[iロールＩＤＸ].sイベント.Replace("イベント",string.Empty)));
					}else if(rlロール[iロールＩＤＸ].sイベント.IndexOf("台風") != -1){
						// After the typhoon keyword, the first three characters are the direction
						// and the next three the speed; for example "090005" gives direction 90
						// and speed 5.
						i台風風向き = int.Parse(rlロール[iロールＩＤＸ].sイベント.Replace("台風",string.Empty).Substring(0,I風速桁数));
						i台風風速 = int.Parse(rlロール[iロールＩＤＸ].sイベント.Replace("台風",string.Empty).Substring(I風速桁数,I風速桁数));
					}else {
						CharaAdd(rlロール[iロールＩＤＸ].iＸ,rlロール[iロールＩＤＸ].iＹ);
					}
					iロールＩＤＸ ++;
				}else {
					break;
				}
			}
		}
		/// <summary>
		/// Uses the first free slot; when all 100 are in use the spawn is dropped.
		/// </summary>
		public static void CharaAdd(int wiＸ,int wiＹ) {
			int i空きカード番号 = 0;
			for(i空きカード番号 = 0 ; i空きカード番号 < IＣ最大数 ; i空きカード番号++) {
				if(chキャラ[i空きカード番号].GetValidFlag() == DX.FALSE) {
					break;
				}
			}
			if(i空きカード番号 < IＣ最大数) {
				chキャラ[i空きカード番号].Init(wiＸ,wiＹ);
				iＣ使用数++;
			}
		}
		
		/// <summary>
		/// Same first-free-slot search as CharaAdd; a pop is dropped when all 50 slots are in use.
		/// </summary>
		public static void PopAdd(int wiＸ,int wiＹ,string ws文字,int wi色) {
			int i空きカード番号 = 0;
			for(i空きカード番号 = 0 ; i空きカード番号 < Iポップ最大数 ; i空きカード番号++) {
				if(poポップ[i空きカード番号].GetValidFlag() == DX.FALSE) {
					break;
				}
			}
			if(i空きカード番号 < Iポップ最大数) {
				poポップ[i空きカード番号].Init(wiＸ,wiＹ,ws文字,wi色);
				iポップ使用数++;
			}
		}
		
		/// <summary>
		/// The number must be stored before EventInit, which picks the script from it.
		/// </summary>
		public static void EventReady(int wiイベント番号) {
			iイベント番号 = wiイベント番号;
			EventInit();
			iゲーム状態 = I状態＿イベント;
		}
		/// <summary>
		/// The current count rises by one, but the record is compared with the caller's value.
		/// </summary>
		public static void LiftingAdd(int wi回数) {
			iリフティング回数++;
			if(i最高リフティング回数 < wi回数) {
				i最高リフティング回数 = wi回数;
			}
		}
		public static void TouchBallAdd() {
			i接触ボール数++;
			if(i最高接触ボール数 < i接触ボール数) {
				i最高接触ボール数 = i接触ボール数;
			}
		}
		/// <summary>
		/// Does nothing while a wave is already running; otherwise restarts the wave from column 0
		/// and flags the cheer.
		/// </summary>
		public static void WaveReady() {
			if(bウェーブフラグ == false) {
				bウェーブフラグ = true;
				iウェーブカウンタ = 0;
				iウェーブＩＤＸ = 0;
				seＳＥ.FlagOn(IＳＥ＿歓声);
			}
		}
		/// <summary>
		/// Clears all balls, places one on the ground at centre and the player 32 px higher; the
		/// wave flag is cleared first so WaveReady always restarts the wave and plays the cheer.
		/// </summary>
		public static void ResultReady() {
			plプレイヤー.Init(1.0*I画面幅/2,I地面座標-IＰ実ＨサイズＹ[plプレイヤー.GetState()]-IＰＣＨサイズ);
			for(int i = 0 ; i < IＣ最大数 ; i++) {
				chキャラ[i].SetValidFlag(DX.FALSE);
			}
			iＣ使用数=0;
			CharaAdd(I画面幅/2,I地面座標-IＣＣＨサイズ);
			bウェーブフラグ = false;
			WaveReady();
		}
		public static void ScoreAdd(int i加算スコア) {
			iスコア += i加算スコア;
			if(iスコア >= System.Math.Pow(10,Iスコア桁数)) {
				iスコア = (int)System.Math.Pow(10,Iスコア桁数)-1;
			}
			if(iハイスコア < iスコア) iハイスコア = iスコア;
		}
		/// <summary>
		/// Moves the text cursor to the start of the next row. Past the fifth row the buffer
		/// scrolls up one row, the last row is emptied and the cursor stays on the bottom row: Y 4
		/// becomes 5, the rows scroll, and Y returns to 4.
		/// </summary>
		static void Kaigyou() {
			i描画カーソルＹ++;
			i描画カーソルＸ = 0;
			if(i描画カーソルＹ >= Iテキストバッファ高) {
				for(int i = 1 ; i < Iテキストバッファ高 ; i++) {
					sテキストバッファ[i-1] = sテキストバッファ[i];
				}
				sテキストバッファ[Iテキストバッファ高-1]=string.Empty;
				i描画カーソルＹ--;
			}
		}
		static void DrawActScreen() {
			int iカウンタ=0;
			int i背景ＧＨ番号 = 0;
			DX.ClearDrawScreen();
			// During a typhoon only the background is drawn darker; brightness is restored before
			// anything else is drawn.
			if(b台風フラグ == true) {
				DX.SetDrawBright(0x40,0x60,0x80);
			}
			DX.DrawGraph(IマップベースＸ,IマップベースＹ,i背景ＧＨ[IＧＨ背＿背景],DX.FALSE);
			if(b台風フラグ == true) {
				DX.SetDrawBright(0xff,0xff,0xff);
			}
			
			// 50 audience columns, each 16 px wide; the column at the wave index uses the second
			// image.
			for(int i = 0 ; i < I観客列数 ; i++) {
				if(bウェーブフラグ == true && iウェーブＩＤＸ == i) {
					i背景ＧＨ番号 = IＧＨ背＿観客２;
				}else{
					i背景ＧＨ番号 = IＧＨ背＿観客１;
				}
				// Columns whose centre (16i+8) is left of the player are drawn mirrored.
				if(16*i + 8 < plプレイヤー.GetX()) {
					DX.DrawTurnGraph(16*i,294,i背景ＧＨ[i背景ＧＨ番号],DX.TRUE);
				}else{
					DX.DrawGraph(16*i,294,i背景ＧＨ[i背景ＧＨ番号],DX.TRUE);
				}
			}
			
			DX.DrawGraph(I枠ベースＸ,I枠ベースＹ,i汎用ＧＨ[IＧＨ汎＿枠上],DX.FALSE);
			
			NumDraw(i時間分,300,40,I表示分桁数);
			NumDraw(i時間秒,330,40,I表示秒桁数);
			NumDraw(i台風風速,320,150,I風速桁数);
			if(b台風フラグ == true) {
				DX.DrawRotaGraph(330,225,1,-Math.PI*i台風風向き/180,i汎用ＧＨ[IＧＨ汎＿風向き],DX.TRUE);
			}
		
			NumDraw(i最高リフティング回数,560,40,Iリフティング回数桁数);
			NumDraw(iリフティング回数    ,560,70,Iリフティング回数桁数);
			
			NumDraw(i最高接触ボール数,560,120,Iリフティング回数桁数);
			NumDraw(i接触ボール数    ,560,150,Iリフティング回数桁数);
		
			NumDraw(iハイスコア,   510,200,Iスコア桁数);
			NumDraw(iスコア    ,510,230,Iスコア桁数);
			
			// Draw order puts the player under the balls and pops, and all of them under the
			// overlay windows.
			plプレイヤー.Draw();
			
			iカウンタ = 0;
			for(int i = 0 ; i < IＣ最大数 ; i++) {
				if(chキャラ[i].GetValidFlag() != DX.TRUE) continue;
				iカウンタ++;
				chキャラ[i].Draw();
				if(iＣ使用数 == iカウンタ) break;
			}
			
			iカウンタ = 0;
			for(int i = 0 ; i < Iポップ最大数 ; i++) {
				poポップ[i].Draw(ref iカウンタ);
				if(iポップ使用数 == iカウンタ) break;
			}

			if(iゲーム状態 == I状態＿イベント) {
				DX.SetDrawBlendMode(DX.DX_BLENDMODE_ALPHA,0xc4);
				DX.DrawGraph(I窓ベースＸ,I窓ベースＹ,i汎用ＧＨ[IＧＨ汎＿汎用窓],DX.TRUE);
				DX.SetDrawBlendMode(DX.DX_BLENDMODE_NOBLEND, 0);
				if(iイベントキャラ == 0) {
					// The face is drawn scaled to 64x64 only when the event speaker is 0, using
					// the expression set by the script.
					DX.DrawExtendGraph(I窓ベースＸ+5,I窓ベースＹ+20,I窓ベースＸ+69,I窓ベースＹ+84,iＰ表情ＧＨ[iイベントＣタイプ],DX.TRUE);
				}
				for(int iバッファ行 = 0 ; iバッファ行 < Iテキストバッファ高 ; iバッファ行++) {
					DX.DrawString(I窓ベースＸ+75,I窓ベースＹ+10+iバッファ行*17,sテキストバッファ[iバッファ行],DX.GetColor(255,255,255));
				}
				if(bキーウェイトフラグ == true) {
					// While waiting for a key, the caret toggles every eleven frames and is placed
					// at the text cursor, 17 px per character and per row.
					if(i点滅カウンタ > I点滅時間) {
						i点滅カウンタ=0;
						b点滅スイッチ = !b点滅スイッチ;
					}
					i点滅カウンタ++;
					if(b点滅スイッチ) {
						DX.DrawString(I窓ベースＸ+75+i描画カーソルＸ*17,I窓ベースＹ+10+i描画カーソルＹ*17,"▼",DX.GetColor(255,255,255));
					}
				}
			}else if(iゲーム状態 == I状態＿ポーズ) {
				DX.SetDrawBlendMode(DX.DX_BLENDMODE_ALPHA,0xc4);
				DX.DrawExtendGraph(I画面幅/2-100,I窓ベースＹ,I画面幅/2+100,I画面高-250,i汎用ＧＨ[IＧＨ汎＿汎用窓],DX.TRUE);
				DX.SetDrawBlendMode(DX.DX_BLENDMODE_NOBLEND, 0);
				DX.DrawString(I画面幅/2-50,I枠ベースＸ+90,"ＰＡＵＳＥ" ,DX.GetColor(255,255,0));
				
				DX.DrawString(I画面幅/2-50,I枠ベースＸ+120,"ゲームに戻る" ,DX.GetColor(255,255,255));
				DX.DrawString(I画面幅/2-50,I枠ベースＸ+150,"タイトルに戻る" ,DX.GetColor(255,255,255));
				
				DX.DrawString(I画面幅/2-80,I枠ベースＸ+120+30*iカーソル位置,"⇒",DX.GetColor(255,255,255));

			}else if(iゲーム状態 == I状態＿ゲームクリア) {
				// The exit prompt appears only after the clear counter reaches 120 frames.
				if(iクリアカウンタ >= I最大クリアカウンタ) {
					DX.DrawString(I画面幅-250,I地面座標,"終了：決定キーを押して下さい" ,DX.GetColor(255,255,255));
				}

			}else if(iゲーム状態 == I状態＿ゲームオーバー) {
				DX.SetDrawBlendMode(DX.DX_BLENDMODE_ALPHA,0xc4);
				DX.DrawExtendGraph(I画面幅/2-210,I窓ベースＹ,I画面幅/2+10,I画面高-250,i汎用ＧＨ[IＧＨ汎＿汎用窓],DX.TRUE);
				DX.SetDrawBlendMode(DX.DX_BLENDMODE_NOBLEND, 0);
				DX.DrawString(I画面幅/2-185,I枠ベースＸ+90,"ＧＡＭＥ　ＯＶＥＲ" ,DX.GetColor(255,255,0));
				// The retry and title choices and their arrow appear only after 60 game-over
				// frames.
				if(iオーバーカウンタ >= I最大オーバーカウンタ) {
					DX.DrawString(I画面幅/2-185,I枠ベースＸ+120,"     リトライ     " ,DX.GetColor(255,255,255));
					DX.DrawString(I画面幅/2-185,I枠ベースＸ+150,"     タイトルに戻る" ,DX.GetColor(255,255,255));
					DX.DrawString(I画面幅/2-175,I枠ベースＸ+120+30*iカーソル位置,"⇒",DX.GetColor(255,255,255));
				}
			}

			DX.ScreenFlip();			
		}
		
		/// <summary>
		/// Draws a number right-aligned with leading zeros in a fixed number of digits, rightmost
		/// digit first. The first loop counts digits minus one, so 345 gives 2; with 5 digits the
		/// output is 00345. Higher digits beyond the width are not drawn.
		/// </summary>
		private static void NumDraw(int i数値,int iＸ,int iＹ,int i最大桁数) {
			int i桁数 = 0;
			int i描画番号 = 0;
			
			for(int i目標 = 10 ; i目標 <= i数値 ; i目標 *= 10 ) {
				i桁数++;
			}
			for(int i = 0 ; i < i最大桁数 ; i++) {
				if(i > i桁数) {
					i描画番号 = 0;
				}else{
					i描画番号 = i数値 % 10;
				}
				// Digit i from the right is drawn at x plus (width-1-i)*10.
				DX.DrawGraph(iＸ+(i最大桁数-1-i)*I数値画像幅,iＹ,i数字ＧＨ[i描画番号],DX.TRUE);
				i数値 /= 10;
			}
			
		}
		
		/// <summary>
		/// Loads Role.csv into rlロール after zeroing every row, skipping lines whose first field,
		/// with quotes removed, starts with '#'. Loading stops at 200 rows. Any exception, such as
		/// a short line, a non-numeric field or an empty first field, shows a message box and
		/// returns -1.
		/// </summary>
		static int ReadRoleData() {
			int iファイルハンドル=0;
			int iファイルサイズ=0;
			StringBuilder sb行データ=new StringBuilder();
			string[] s;
			
			iロール数=0;
			
			for(int i = 0 ; i < I最大ロール数 ; i++) {
				rlロール[i].i分       = 0;
				rlロール[i].i秒       = 0;
				rlロール[i].iカウント = 0;
				rlロール[i].iＸ     = 0;
				rlロール[i].iＹ     = 0;
				rlロール[i].iタイプ   = 0;
				rlロール[i].sイベント = string.Empty;
			}
			
			try {
				iファイルサイズ=DX.FileRead_size(Sデータフォルダ+"Role.csv");
				// The file size is used both as the builder capacity and as the length limit for
				// each line read.
				sb行データ.Capacity=iファイルサイズ;
				
				iファイルハンドル=DX.FileRead_open(Sデータフォルダ+"Role.csv");
				while(DX.FileRead_eof(iファイルハンドル) == 0) {
					DX.FileRead_gets(sb行データ,iファイルサイズ,iファイルハンドル);
					s=sb行データ.ToString().Split(',');
					if(s[0].Replace("\"",string.Empty).Substring(0,1) != "#") {
						rlロール[iロール数].i分       =int.Parse(s[0]);
						rlロール[iロール数].i秒       =int.Parse(s[1]);
						rlロール[iロール数].iカウント =int.Parse(s[2]);
						rlロール[iロール数].iＸ     =int.Parse(s[3]);
						rlロール[iロール数].iＹ     =int.Parse(s[4]);
						rlロール[iロール数].iタイプ   =int.Parse(s[5]);
						rlロール[iロール数].sイベント = s[6];
						
						iロール数++;
						
						if(iロール数 >= I最大ロール数 ) break;
					}
				}
				DX.FileRead_close(iファイルハンドル);
				
			}catch(Exception e) {
				MessageBox.Show("ロールデータ読み込み失敗\n"+e.ToString(),"エラー");
				return -1;
			}
			
			return 0;
		}
	}
}
