using UnityEngine;

[System.Serializable]
public class AnimatedTextureUV : MonoBehaviour
{
		public int uvAnimationTileX;
		public int uvAnimationTileY;
		public int framesPerSecond;

		public AnimatedTextureUV()
		{
		uvAnimationTileX = 4;
		uvAnimationTileY = 1;
		framesPerSecond = 5;
		}

		public void Update()
		{	
				// Calculate index
				int index = (int)(Time.time * framesPerSecond);
				// Wraps the frame count into 0..tiles-1, so with 4x1 tiles at 5 fps, a time of
				// 1.0s gives frame 5, which shows tile 1; a zero tile count divides by zero.
				index = index % (uvAnimationTileX*uvAnimationTileY);

				Vector2 size = new Vector2(1.0f/uvAnimationTileX,1.0f/uvAnimationTileY);
				

				// split into horizontal and vertical index
				int uIndex = index % uvAnimationTileX;
				int vIndex = index / uvAnimationTileX;
	
				// build offset
				// v coordinate is the bottom of the image in opengl so we need to invert.
				Vector2 offset = new Vector2(uIndex * size.x, 1.0f - size.y - vIndex * size.y);
	
				// The offset and scale are set every frame on the renderer's material.
				renderer.material.SetTextureOffset("_MainTex", offset);
				renderer.material.SetTextureScale("_MainTex", size);
		}
		public void Main() {}
}
