/*
 * Each frame, a camera orbits a circle at an angle in degrees to run a hero-selection carousel. A
 * drag inside a fixed scaled rectangle turns the camera, a fast swipe flings it one 20-degree
 * slot, and otherwise it eases to the nearest slot. The angle is clamped to 270–350, which covers
 * five heroes spaced 20 degrees apart. Heroes near the angle grow, and the centred one gets its
 * own animation value. The method returns the centred index if that hero is marked ready, else the
 * last selected one.
 */
using UnityEngine;

public partial class CALVILIO_GameView : MonoBehaviour, ButtonClickListner, CALVILIO_GestureDetector
{
	private int character_Selection_movement(float selectX, float selectY, TouchPhase touch_phase)
	{
		// 0.0174532924 converts degrees to radians. The camera uses the angle left by the previous
		// call, so it trails this call's changes by one frame.
		HS_selectionCamera.transform.position = new Vector3(Mathf.Cos(0.0174532924f * HScam_cur_angle) * camera_circle_radius, -1000.4f, Mathf.Sin(0.0174532924f * HScam_cur_angle) * camera_circle_radius);
		// Example: with a start angle of 270 and a current angle of 310, 40 / 20 gives 2, the
		// third hero.
		centre_character = (int)Mathf.Round((HScam_cur_angle - HScam_start_angle) / 20f);
		HS_selectionCamera.transform.LookAt(new Vector3(0f, -1000.49f, 0f));
		tmp_phase = touch_phase;
		int nHero = 0;
		float fScaleRange = 18f;
		// While any menu flag is set, input and easing stop, but clamping, scaling and animation
		// below still run.
		if (!bLeaderBoardbtnClick && !bFBbtnClick && !bGoogleLbbtnClick && !bHS_allshare && !bHS_settings && !bHS_moregames && !bHS_about)
		{
			if (mov_btn)
			{
				HScam_cur_angle = Mathf.Lerp(btn_SourceAngle, btn_DestinationAngle, HScam_move_tym);
				// The factor is updated after the lerp, so each lerp uses the previous call's
				// value; at a rate of 1.5 the move ends about 0.67 s after it starts.
				HScam_move_tym = (Time.time - HSbtn_start_tym) * 1.5f;
				if (HScam_move_tym > 1f)
				{
					mov_btn = false;
				}
			}
			else
			{
				// Only a touch that begins inside the rectangle clears the flag; once a touch
				// leaves it, the drag is ignored until a new touch starts inside.
				if (tmp_phase == TouchPhase.Began && selectX > CALVILIO_UIcommonFunc.ScaleX(30f) && selectX < CALVILIO_UIcommonFunc.ScaleX(270f) && selectY > CALVILIO_UIcommonFunc.ScaleY(50f) && selectY < CALVILIO_UIcommonFunc.ScaleY(175f))
				{
					bwrongmovement = false;
				}
				//rotation of camera circular path
				if (selectX > CALVILIO_UIcommonFunc.ScaleX(30f) && selectX < CALVILIO_UIcommonFunc.ScaleX(270f) && selectY > CALVILIO_UIcommonFunc.ScaleY(50f) && selectY < CALVILIO_UIcommonFunc.ScaleY(175f) && !bwrongmovement)
				{
					if (tmp_phase == TouchPhase.Began)
					{
						IsMove = true;
						IsTouchEnd = false;
						tmp_XBegan = selectX;
						HScam_move_tym = 0f;
						move_tym1 = 0f;
						v_city = 0f;
						start_tym = Time.time;
						source_angle = HScam_cur_angle;
						for (int i = 0; i < 10; i++)
						{
							coin_move_tym[i] = 0f;
						}
					}
					if (tmp_phase == TouchPhase.Moved)
					{
						tmp_XMove = selectX;
						diff_X = tmp_XBegan - tmp_XMove;
						// Moving the finger left raises the angle; 100 scaled pixels turn it 6.5
						// degrees.
						HScam_cur_angle = source_angle + diff_X * 0.065f;
						IsTouchEnd = false;
					}
				}
				else
				{
					bwrongmovement = true;
				}
				
				if (tmp_phase == TouchPhase.Ended)
				{
					tmp_XEnd = selectX;
					end_tym = Time.time;
					float num_temp = end_tym - start_tym;
					fling_diffX = tmp_XBegan - tmp_XEnd;
					distance_pts = Mathf.Abs(fling_diffX);
					// Speed is in pixels per second: 200 pixels in 0.2 s gives 1000, which passes
					// the fling threshold of 700.
					v_city = distance_pts / num_temp;
					dest_angle = HScam_cur_angle;
					source_angle = HScam_cur_angle;
					IsTouchEnd = true;
				}

				//fling to the next character left or right on a fast swipe
				if (v_city > 700f && IsMove)
				{
					// diff_X holds the last Moved offset; if it is zero, fling_dest_angle keeps
					// its old value.
					if (diff_X > 0f) 
					{
						fling_dest_angle = source_angle + 20f;
					}
					if (diff_X < 0f) 
					{
						fling_dest_angle = source_angle - 20f;
					}
					IsMove = false;
					bfling = true;
				}
				if (IsTouchEnd)
				{
					if (bfling)
					{
						HScam_cur_angle = Mathf.Lerp(source_angle, fling_dest_angle, move_tym1);
						// At 0.05 per call, the fling takes about 20 calls.
						move_tym1 += 0.05f;
						if (move_tym1 > 1f)
						{
							bfling = false;
							dest_angle = HScam_cur_angle;
						}
					}
					else
					{
						// The factor is reset when a touch begins and grows 0.065 per call; Lerp
						// clamps it at 1.
						HScam_cur_angle = Mathf.Lerp(dest_angle, (float)centre_character * ang_btwn_Characters + HScam_start_angle, HScam_move_tym);
						HScam_move_tym += 0.065f;
					}
				}
			}
		}
		if (HScam_cur_angle > 350f)
		{
			HScam_cur_angle = 350f;
		}
		if (HScam_cur_angle < 270f)
		{
			HScam_cur_angle = 270f;
		}


		//hero scale increasing or decreasing at detected sides
		for (; nHero < 5; nHero++)
		{
			// Hero n sits at 270 + 20n; within 18 degrees its scale runs from 1 up to 1.18, so a
			// hero 9 degrees off gets 1.09.
			float fAngleFromHero = Mathf.Abs(HScam_cur_angle - (270f + (float)nHero * 20f));
			if (fAngleFromHero <= fScaleRange)
			{
				float fScale = (1f - fAngleFromHero / fScaleRange) * 0.180000007f + 1f;
				characters_List[nHero].transform.localScale = new Vector3(fScale, fScale, fScale);
			}
			else
			{
				// Heroes out of range take this component's own scale.
				characters_List[nHero].transform.localScale = new Vector3(base.transform.localScale.x, base.transform.localScale.y, base.transform.localScale.z);
			}
		}

		//heroes animations at detected sides
		for (int k = 0; k < 5; k++)
		{
			if (k == centre_character)
			{
				// The centred hero's animation value is its index; the others get 10.
				CS_hero_anim[k].SetInteger("animate", centre_character);
			}
			else
			{
				CS_hero_anim[k].SetInteger("animate", 10);
			}
		}

		//coins fission after releasing your finger on screen
		if (IsTouchEnd)
		{
			// Coins start at index 1, and coin_move_tym[1] decides when fission ends below.
			for (int j = 1; j < coins_ary; j++)
			{
				coin_curve[j] = coin_move.Bezier_2D(new Vector2(218f, 10f), new Vector2(200f, 200f), new Vector2(118f, 149f), coin_move_tym[j]);
				coin_move_tym[j] = coin_move_tym[j] + coin_tmp_tym[j];
			}
		}
		if (coin_move_tym[1] >= 1f && ready_character_idx[centre_character] == 1)
		{
			coins_fission = false;
		}
		// Time.time counts from startup, so after the first second this check alone ends fission
		// once the first coin's curve reaches 1.
		if (Time.time >= 1f && coin_move_tym[1] >= 1f)
		{
			coins_fission = false;
		}


		if (ready_character_idx[centre_character] == 1)
		{
			selected_character = centre_character;
			return selected_character;
		}
		return selected_character;
	}

	private void checkBounceGooglePluseAlert(float tempx, float tempY)
	{
		// Both buttons get the same point and the stored touch phase.
		btnGpluseSignin.checkBounce(tempx, tempY, pTouchPhase);
		btnGplusealertClose.checkBounce(tempx, tempY, pTouchPhase);
	}
}
