using UnityEngine;
using UnityEngine.UI;

using System;
using System.Collections.Generic;


/// <summary>
/// A class to handle text fields.
/// </summary>

public class MGTextField : MGBaseObject
{
	/// <summary>
	/// This is shared by every MGTextField and keyed by the hash built in setFontMaterial.
	/// Materials stored here are assigned as sharedMaterial, so changing one changes every field
	/// that uses it.
	/// </summary>
	public static Dictionary<int,Material> _fontColorMaterials = new Dictionary<int,Material>();
	
	//use these two static members to replace part of any string before it gets rendered with replacement string. Like setting a ° symbol to output as *
	public static Dictionary<string,string> frontReplacements = new Dictionary<string,string>();
	/// <summary>
	/// Each pair is applied to the whole string in dictionary order, before frontReplacements. A
	/// replacement's output can therefore be matched again by a later key.
	/// </summary>
	public static Dictionary<string,string> replacements = new Dictionary<string,string>();
	public float LineHeight
	{
		get
		{
			return _lineHeight;
		}
	}
	
	public bool textWriteInProgress
	{
		get
		{
			return _textWriteOnInProgress;
		}
	}
	
	public enum hAlign {left, center, right}
	public enum vAlign {top, center, bottom};
	
	private string _currentFontName = string.Empty;
	
	public static int defaultFontSize = 12;
	public static string defaultBitmapFont = string.Empty;
	public static Color? defaultColor = Color.white;
	
	private List<MGBitmapFontCharacter> _characterList = new List<MGBitmapFontCharacter>();
	/// <summary>
	/// This stays at -1 until a bitmap string has been built.
	/// </summary>
	private float _lineHeight = -1; //set when string is created
	
	public List<string> displayLines = new List<string>();
	
	public TFType tfType;
	public Text uText;
	
	private float _textWriteOnDelay = -1;
	private float _textWriteOnDelayCurrent = -1;
	private string	_currentString = string.Empty;
	public hAlign alignment = hAlign.left;
	public vAlign vertAlignment;
	public Vector2 hPivot = Vector2.zero;
	public Vector2 vPivot = Vector2.zero;
	public float fieldWidthLimit; //will be used for explicitly bearing width limits, eg. text boxes
	
	//the collection of lines that have been created, so we can do
	//stuff to them later, as a whole
	private	List<TFLine>	_lines;	
	
	public static Font defaultFont;
	
	private float _xStack;
	private float _yStack;
	
	private MeshFilter _meshFilter;
	
	public override void init ()
	{
		base.init ();
		_currentColor = defaultColor ?? Color.white;
	}
	
	private Color? _currentColor = null;
	private Shader _currentShader;
	private void setFontMaterial(Color inColor, Shader inShader = null){
		switch(tfType){
		case TFType.bitmapString:
			//make sure there's a mesh filter
			if(_meshFilter != null)
			{
				if (inShader == null)
				{
					if (_currentShader == null)
					{
						inShader = Shader.Find("Custom/MGBasic_VColor_TexAlphaMask");
					}
					else
					{
						inShader = _currentShader;
					}
				}
				
				_currentShader = inShader;
				
				// The cache key is a hash of font name, colour text and shader name, so each such
				// combination gets one shared material for all text fields. Entries are only ever
				// added, never removed.
				if (_fontColorMaterials.ContainsKey (Animator.StringToHash (_currentFontName + inColor.ToString() + inShader.name)) == true)
				{
					_meshFilter.GetComponent<Renderer>().sharedMaterial = _fontColorMaterials[Animator.StringToHash (_currentFontName + inColor.ToString() + inShader.name)];
				}
				else
				{				
					Material material = new Material(inShader);
					material.color = inColor;
					
					material.mainTexture = MGBitmapFontLoader.getAtlasTextureNamed (_currentFontName,false);
					_meshFilter.GetComponent<Renderer>().sharedMaterial = material;
					_fontColorMaterials.Add(Animator.StringToHash (_currentFontName + inColor.ToString() + inShader.name), material);
				}
				
			}
			
			break;
			
		case TFType.uguitext:
			break;
		}
	}
	/// <summary>
	/// This sets the collider in case layout has changed after original font creation
	/// </summary>
	public void adjustCollider(){
		BoxCollider b = base.gameObject.GetComponent<BoxCollider>();
		if(b != null)
		{
			//replace any existing collider size
			Vector3 f = new Vector3(0,0,0);
			// With left alignment the mesh extends right of the pivot, so the collider centre
			// moves by half the width. With top alignment it extends downward.
			if(alignment == hAlign.left) f.x+= w2;
			if(vertAlignment == vAlign.top) f.y -= h2;
				
			b.center = f;
			b.size = new Vector3(w,h,1);
		}else{
			Debug.LogWarning("### adjustCollider( failed, collider is null");
		}
	}
		
	public string currentString
	{
		get{
			return _currentString;
		}
	}
	
	
	public void setColor(Color inColor)
	{
		_currentColor = inColor;
		switch(tfType){
		case TFType.bitmapString:
			
			if(GetComponent<Renderer>() != null)
			{
				
				setFontMaterial(inColor);
			}else{
			//not good, can't setString with no MeshRenderer existing yet
				Debug.LogError("### MGTextField.setColor failed, no MeshRender exists yet");
			}
			break;
			
		case TFType.uguitext:
			if(uText != null){
				uText.color = inColor;
			}
			break;
		}
	}
	public Color currentColor
	{
		get{return _currentColor.Value;}
	}
	
	public void setShader(Shader inShader)
	{
		// This reads _currentColor.Value, so init or setColor must have run first.
		setFontMaterial(_currentColor.Value, inShader);
	}
	
	
	
	public void setString(string inString)
	{
		
		if(inString.Equals(_currentString)){
			return;
		}
		switch(tfType){
		case TFType.bitmapString:
			setBitmapString(inString, string.Empty, null);
			break;
		case TFType.uguitext:
			if(uText != null)
			{
				_currentString = inString;
				uText.text = inString;
				RectTransform r = uText.GetComponent<RectTransform>();
				// The rect is sized to the text's preferred size, so _w and _h match the displayed
				// text.
				r.sizeDelta = new Vector2(uText.preferredWidth, uText.preferredHeight);

				r.pivot = new Vector2(hPivot.x, vPivot.y);
				
				uText.Rebuild(UnityEngine.UI.CanvasUpdate.PreRender);
				_w = uText.preferredWidth;
				_h = uText.preferredHeight;
			}else
			{
				Debug.LogError("@@@ error: uText is null");
			}
			break;
		}
	}
	
	public void setBitmapString(string inString, string inFont = "", Color? inColor = null)
	{
		setBitmapString(inString,alignment, vertAlignment, inFont, inColor);
	}	
		
	public virtual void setBitmapString(string inString, MGTextField.hAlign inAlignment, MGTextField.vAlign inVertAlignment, string inFont = "", Color? inColor = null)
	{
		if(_meshFilter == null)
		{
			_meshFilter = gameObject.AddComponent<MeshFilter>();
			gameObject.AddComponent<MeshRenderer>();
		}
		if(_characterList != null) _characterList.Clear();
		alignment = inAlignment;
		vertAlignment = inVertAlignment;
		if(inFont.Length < 1) inFont = _currentFontName; //keep it the same if none specified
		if(inFont.Length < 1) {inFont = defaultBitmapFont;} //still nothing, set to default font
		
		if(inFont.Length < 1) 
		{
			Debug.LogError("### MGpriteString.setString() failed. No font specified and no default font set");
			return;
		}
		
		Mesh m;
	
		//show we just use our existing color, or should we use the passed in one?
		if(inColor == null){
			if(_currentColor != null){
				inColor = _currentColor;
			}else{
				inColor = defaultColor;
			}
		}
				
		// The field only gets here with a changed string, font or colour. A repeated call with the
		// same values leaves the mesh, lines and cursor as they are.
		if (_currentString == inString && _currentFontName == inFont && inColor == _currentColor) return; //if nothing has changed, why bother creating a new string? Return.


		_currentFontName = inFont;
		
		//destroy the existing mesh
		if(_meshFilter != null && _meshFilter.sharedMesh != null)
		{
			_meshFilter.sharedMesh.Clear();
			UnityEngine.Object.Destroy(_meshFilter.sharedMesh);
		}
		
		//make a new mesh
		m = new Mesh();
		m.MarkDynamic();
		
		//tuck away current scale and set to 1,1,1 so we construct the letters at 1px = 1u and not mess up
		//our mesh with a local scale anytying other than 0,0,0
		Vector3 initScale = transform.localScale;
		
		// Glyphs are laid out at scale one, so one pixel is one unit. Scale is restored after the
		// mesh is assigned, and any return between here and there would leave the scale at one.
		transform.localScale = Vector3.one;
		
				
		//just in case, to avoid the m.colors issue we were seeing
		Color col = inColor.Value;
		// The colour is applied through the material, not vertex colours. This needs the
		// MeshRenderer added above, or setColor logs an error.
		setColor(col);
		
		//if there are key replacements, always do them
		//like replace ° with * (else it gets rendered as |)
		if(replacements.Count > 0)
		{
			foreach (KeyValuePair<string,string> kvp in replacements)
			{
				inString = inString.Replace(kvp.Key, kvp.Value);
			}
		}
		
		if(frontReplacements.Count > 0)
		{
			//replace any front character strings
			foreach (KeyValuePair<string,string> kvp in frontReplacements)
			{
				// This only matches at the start of the string, and only after the general
				// replacements have run. Several keys can apply one after another if each new
				// prefix matches a later key.
				if(inString.Length >= kvp.Key.Length && inString.Substring(0, kvp.Key.Length) == kvp.Key)
				{
					//then they've matched, do a simple string replace (safe)
					inString = kvp.Value+inString.Substring(kvp.Key.Length, inString.Length-kvp.Key.Length);
				}
			}
		}
				
		_lineHeight = MGBitmapFontLoader.GetLineHeight(inFont) * 1f; //get the line height we should use on this font. Note, UMGScale will need to multiply this by the x scale factor later on when it is compensating for being large on retina devices
		
		if(_lineHeight == -1) Debug.LogError("String height could not be obtained for the font: " + inFont);
		// The step between lines is a third of the font line height. For example, a line height of
		// 30 gives a step of 9.9 units down per new line.
		float multiLineSpacingY = _lineHeight*0.33f;
		
		// The height of "T" is the reference for the top and centre vertical offsets and for the
		// height estimate.
		float offsetT = MGBitmapFontLoader.getSpriteForKeycode(Char.ConvertToUtf32("T", 0),inFont).h; //for the 'center' vert align position
		
		//for multiline will need to track this
		_xStack = 0;
		
		//for multiline will need to track ++ this, amount we 'advance' the y position per line
		_yStack = _lineHeight; //so far this is the same for single line strings, maybe will change
		
		//our collection of TF Lines
		if(_lines == null) _lines = new List<TFLine>();
			
		else
		{
			_lines.Clear(); //just clear out this TF ready for new line data
		}
		
		_currentString = inString; //remember this to ensure we don't try to recreate ourselves with the same values
		
		//current letter we're checking (may not end up using)
		int keyCodeCurrent = -1;
		//the letter before this one
		int lastKeyCode = -1; 
		
		//number of characters on this line so far
		int charsThisLine = 0;
		
		List<Vector3> verty = new List<Vector3>();
		List<Vector2> uvvy = new List<Vector2>();
		List<int> tryv = new List<int>();
		
		int vertexAdd			= 0;		//starting indexes to add to address each character
		int triangleAdd			= 0;		//
		int uvAdd				= 0;

		TFLine currentLine = new TFLine();
		_lines.Add(currentLine); //add the first new line instance we created
		
		for(int i = 0; i < inString.Length; i++)
		{
			string charString = inString[i].ToString();
			
			lastKeyCode = keyCodeCurrent;
			
			keyCodeCurrent = Char.ConvertToUtf32(charString, 0);
			
			if(charString == "\n"){
				// A newline or space at index 0 is skipped entirely, so a leading break or indent
				// is never drawn.
				if(i != 0)
				{
					_xStack = 0;
					_yStack -= multiLineSpacingY;
					
					charsThisLine = 0;
					
					//start a new line and reset the buffer
					currentLine = new TFLine();
					currentLine.vIndexStart = vertexAdd;
					_lines.Add(currentLine);
				}
				continue;
			}
			else if(charString == " "){
				//kludge to handle whitespace
				if(i != 0)
				{
					MGBitmapFontCharacter whiteSpace = MGBitmapFontLoader.getSpriteForKeycode(keyCodeCurrent, inFont);
					// A space advances by half its xAdvance and makes no quad. Resetting
					// charsThisLine marks the last break point for wrapping.
					_xStack += whiteSpace.xAdvance/2f;
					charsThisLine = 0;
				}
				continue;
			}
			
			if(MGBitmapFontLoader.getSpriteForKeycode(keyCodeCurrent, inFont) == null)
			{
				//we failed to get a character for this keycode
				continue;
			}
				
			MGBitmapFontCharacter mbc = MGBitmapFontLoader.getSpriteForKeycode(keyCodeCurrent,inFont);
			if(mbc != null)
			{
				//for multiline
				if(fieldWidthLimit > 0 && _xStack + mbc.w > fieldWidthLimit)
				{
					//handle multiline wrapping
					
					_xStack = 0;
						
					//unset last keycode because we see it as a valid whitespace to collide on for the ne wline we're starting (will be irrelevant)
					lastKeyCode = -1;
					
					//need to shift the x position on every character before it, and redo the mesh
					_yStack -= multiLineSpacingY;
					
					
					//stuff to transfer to the next line
					List<MGBitmapFontCharacter> charsOnEnd = new List<MGBitmapFontCharacter>();
					List<Vector3> newVertsList = new List<Vector3>();
						
					if(charsThisLine >= 0)
					{
						for(int h = charsThisLine-1; h >= 0; h--)
						{
							// Entries are walked from oldest to newest of the trailing run, so
							// _xStack grows left to right as each one is placed on the new line.
							MGBitmapFontCharacter mbChar = _characterList[_characterList.Count-(1+h)];
							for(int j = 0; j < 4; j++)
							{
								//to remove these verts from the current line we're creating
								//replace them with a new set shifted back to 0,0 and down a Y step
								int q = verty.Count-(4+(h*4))+j;
								
								float yOffset = (-mbChar.h/2f)-mbChar.yOffset;
								verty[q] = mbChar.getVertices(0)[j] + new Vector3(mbChar.w/2+_xStack,_yStack+yOffset, 0); //need to position it along x
								newVertsList.Add(verty[q]);
								
								//remove these vertices from the line we've finished with
								currentLine.lineVertices.Remove(currentLine.lineVertices[currentLine.lineVertices.Count-1]);
								
							}
							
							currentLine.lineWidth = currentLine.lineWidth-mbChar.xAdvance;
							_xStack+=mbChar.xAdvance;
						}
					}
				
					
					//start a new line and reset the buffer
					currentLine.vIndexEnd -= 4*charsThisLine; //finish of
					currentLine.lineString = currentLine.lineString.Substring(0,currentLine.lineString.Length-charsThisLine);
					foreach(MGBitmapFontCharacter movedChar in charsOnEnd)
					{
						//strip the width off the length
						currentLine.lineWidth-=movedChar.w+2;
						currentLine.lineChars.Remove(movedChar);
					}			
					
					currentLine = new TFLine();
					currentLine.vIndexStart = vertexAdd-(charsThisLine*4); //start of the line, minus any whitespace
					
					// The glyph being placed is counted in after this, which brings the count back
					// to 0 for the new line.
					charsThisLine = -1; //for whitespace starting a new line	
					_lines.Add(currentLine);
					
					//move them along to this next line (they're at the head of the line we're about to start shortly)
					currentLine.lineVertices.AddRange(newVertsList);
					currentLine.lineChars.AddRange(charsOnEnd);
					foreach(MGBitmapFontCharacter movedChar in charsOnEnd)
					{
						currentLine.lineString += Char.ConvertFromUtf32(movedChar.keyCode).ToString();
					}
				}	
				
				// Kerning is added at half its value. lastKeyCode is -1 after a wrap, so no
				// kerning is applied at the start of a wrapped line.
				_xStack += MGBitmapFontLoader.GetKerning( inFont, lastKeyCode,keyCodeCurrent)*0.5f;
					
				//add to character buffer for the current span of text
				_characterList.Add(mbc);
			
				currentLine.lineString += Char.ConvertFromUtf32(mbc.keyCode).ToString();
				currentLine.lineChars.Add(mbc);
				
				charsThisLine++;
				
				//////////// MESH

				uvvy.AddRange(mbc.getUVs(0));
				
				//add some vert y offset based on the frame height/2 and the yOffset off the original trimmed char
				
				float vertexYOffset = (-mbc.h/2f)-mbc.yOffset;
				for(int k = 0; k < 4; k++)
				{
					verty.Add(mbc.getVertices(0)[k] + new Vector3(mbc.w/2+_xStack,_yStack+vertexYOffset, 0)); //need to position it along x
					currentLine.lineVertices.Add(verty[verty.Count-1]); //add this vert to the buffer for this line
				}
				
				
				for(int q = 0; q < 6; q++)
				{
					// Glyph n uses vertices 4n to 4n+3, so the shared six quad indices are offset
					// by vertexAdd. For example, the third glyph adds 8.
					tryv.Add(MGBaseObject.spriteIndices[q]+vertexAdd);
				}
				vertexAdd+=4;
				triangleAdd+=6;
				uvAdd+=4;
				
				
				_xStack+= mbc.xAdvance;
				
				//update some stats on this current line
				currentLine.lineWidth = _xStack;
				currentLine.lineHeight = _lineHeight;
				currentLine.vIndexEnd = vertexAdd;
			}else{
				Debug.Log(new object[]{"No font character exists: " + charString});
			}
		}
		
		if(verty.Count > 0)
		{
			//so.. when this thing scales it will do it from the pivot which is 0,0,0 (hopefully)
			//in which case we want to shift the entire thing horizontally to match the
			//specified alignment position
			switch(alignment)
			{
				case(hAlign.left): break;
				case(hAlign.center):
					//shift all vertices horizontally
					verty.Clear();
					foreach(TFLine t in _lines)
					{
						for(int j = 0; j < t.lineVertices.Count; j++)
						{
							Vector3 v = t.lineVertices[j];
							v.x -= t.lineWidth*0.5f;
							t.lineVertices[j] = v;
						
							verty.Add(t.lineVertices[j]);
						}
					}
				
					break;
					
				case(hAlign.right):
					verty.Clear();
					foreach(TFLine t in _lines)
					{
						for(int j = 0; j < t.lineVertices.Count; j++)
						{
							Vector3 v = t.lineVertices[j];
							v.x -= t.lineWidth;
							t.lineVertices[j] = v;
						
							verty.Add(t.lineVertices[j]);
						}
					}
					
					break;
					
				default:
				Debug.Log(new object[]{"### WARNING: no string alignment specified (" + name + ")"});
				break;
			}
			
			switch(vertAlignment)
			{
				case(vAlign.top):
				for(int i = 0; i < verty.Count; i++)
				{
					Vector3 v = verty[i];
					// Top alignment moves everything down by the height of "T", so the cap line of
					// the first line sits near y = 0.
					v.y -= offsetT;
					verty[i] = v;
				}
				break;
				
				case(vAlign.center):
				for(int i = 0; i < verty.Count; i++)
				{
					Vector3 v = verty[i];
					// This moves the block up by half its extra line spacing, less half a cap
					// height. For example, 3 lines with a step of 9.9 and a "T" of 20 give 9.9 -
					// 10 = -0.1.
					v.y += multiLineSpacingY * (_lines.Count-1) * 0.5f - offsetT * 0.5f;
					verty[i] = v;
				}				
				break;
					
				case(vAlign.bottom):
				
				for(int i = 0; i < verty.Count; i++)
				{
					Vector3 v = verty[i];
					// Bottom alignment raises all lines so the last line sits where the first
					// would have been.
					v.y += multiLineSpacingY * (_lines.Count-1);
					verty[i] = v;
				}		
				
				break;
				
				default:
				Debug.Log(new object[]{"### WARNING: no string alignment specified (" + name + ")"});
				break;
			
			}
			
			//calc vert extents
			_h = (_lines.Count-1)*(multiLineSpacingY-offsetT)+(_lines.Count*offsetT);
		}
		
		Vector3[] ver = verty.ToArray();		
		Vector2[] uvf = uvvy.ToArray();
		int[] trf = tryv.ToArray();
		
		m.vertices = ver;
		m.uv = uvf;
		m.triangles = trf;
		
		_meshFilter.sharedMesh = m;
		_meshFilter.sharedMesh.RecalculateBounds();
		// Width is taken from the mesh bounds, so it covers the glyph outlines after alignment.
		_w = _meshFilter.sharedMesh.bounds.size.x;
		

		transform.localScale = initScale;
		
		if(_showBlinkingCursor)
		{
			// Fewer than four vertices means no glyph quad was built.
			if(verty == null || verty.Count < (3+1))
			{
				//just position it to the end of this current line.... y=0
				PositionBlinkingCursor(Vector3.zero);
			}else{
				// The cursor sits 3 units right of the last vertex added. Its y follows the line
				// count and the vertical alignment factor: -1 for bottom, 0.5 for centre, 1
				// otherwise.
				PositionBlinkingCursor(new Vector3(verty[verty.Count-1].x+3, -((_lines.Count-1)*multiLineSpacingY*(((vertAlignment==vAlign.bottom)?-1:((vertAlignment==vAlign.center)?0.5f:1)))), 0)); //position it after the last character added
			}
		}
	}
	
	public void setTextWriteOn()
	{
		setTextWriteOn(_textWriteOnAlphaSpeed, _textWriteOnDelay);
	}
	
	/// <summary>
	/// The mesh is made fully transparent first. Update then fades the vertex colours in, starting
	/// from the first vertex.
	/// </summary>
	public void setTextWriteOn(float inSpeed, float delay = 0)
	{
		_textWriteOnInProgress = true;
		_textWriteOnIndex = 0;
		_textWriteOnDelay = _textWriteOnDelayCurrent = delay;
		_textWriteOnAlphaCurrent = 0;
		_textWriteOnAlphaSpeed = inSpeed;
		_textWriteOnColorBuffer = new Color(1,1,1,0);
		
		
		switch(tfType){
		case TFType.bitmapString:
			MGMeshUtil.setMeshColor(this, _textWriteOnColorBuffer, false, false);
			break;
			
			
			//uGUI does not support this yet
		case TFType.uguitext:
			Debug.LogError("@@ implement");
			break;
		}
	}
	
	//helper classes to find certain corners of our mesh
	private float getTopVertexBorder(List <Vector3> vList)
	{
		//loop through every vertice, returning the highest
		
		float currentTop = -10000;
		
		for(int i = 0; i < vList.Count; i++)
		{
			if(vList[i].y > currentTop) currentTop = vList[i].y;
		}
		
		return currentTop;
	}
	
	
	private float getBottomVertexBorder(List <Vector3> vList)
	{
		//loop through every vertice, returning the lowest
		
		float currentBottom = 10000;
		
		for(int i = 0; i < vList.Count; i++)
		{
			if(vList[i].y < currentBottom) currentBottom = vList[i].y;
		}
		
		return currentBottom;
	}
	
	
	private float getLeftVertexBorder(List <Vector3> vList)
	{
		//loop through every vertice, returning the leftmost
		
		float currentLeft = 10000;
		
		for(int i = 0; i < vList.Count; i++)
		{
			if(vList[i].x < currentLeft) currentLeft = vList[i].x;
		}
		
		return currentLeft;
	}
	
	private float getRightVertexBorder(List <Vector3> vList)
	{
		//loop through every vertice, returning the rightmost
		
		float currentRight = -10000;
		
		for(int i = 0; i < vList.Count; i++)
		{
			if(vList[i].x > currentRight) currentRight = vList[i].x;
		}
		
		return currentRight;
	}
	
	#region textwriteOn
	private bool _textWriteOnInProgress			= false;
	private int _textWriteOnIndex 				= 0;			//currently used index into the
	private float _textWriteOnAlphaCurrent		= 0;
	private float _textWriteOnAlphaSpeed		= 0;
	private Color _textWriteOnColorBuffer; //to stop generating multiple instances per string-frame
	private MGSoundObj textWriteSound;
	#endregion
						
	public override void Update()
	{
		base.Update ();
		switch(tfType){
		case TFType.bitmapString:
			//special writeon mode
			if(_textWriteOnInProgress && _meshFilter != null)
			{
				// Vertex colours are faded in groups of three. After a delay counted in UI time,
				// each group's alpha rises until it reaches 1. The write-on ends once the index
				// reaches the colour count, and the whole mesh is then set to the final buffer
				// colour.
				Color[] colors = _meshFilter.sharedMesh.colors;
				
				if(colors.Length > _textWriteOnIndex)
				{
					if(_textWriteOnDelayCurrent > 0)
					{
						_textWriteOnDelayCurrent -= MGTime.deltaTimeUI;
					}else{
					
					
						_textWriteOnAlphaCurrent+=_textWriteOnAlphaSpeed*MGTime.deltaP;
						// Alpha is clamped at 1 so the next step starts exactly when a group
						// becomes opaque.
						if(_textWriteOnAlphaCurrent > 1) _textWriteOnAlphaCurrent = 1;
	
						//only update the very last vertex, or last 3 if this character size has to be made of 3 vertices
	
						_textWriteOnColorBuffer.a = _textWriteOnAlphaCurrent;
					
						if(colors.Length > _textWriteOnIndex) colors[_textWriteOnIndex] = _textWriteOnColorBuffer; //top left
						if(colors.Length > _textWriteOnIndex+1) colors[_textWriteOnIndex+1] = _textWriteOnColorBuffer; //top right
						if(colors.Length > _textWriteOnIndex+2) colors[_textWriteOnIndex+2] = _textWriteOnColorBuffer; //bottom right
	
						if(_textWriteOnAlphaCurrent >= 1)
						{
							_textWriteOnIndex+=3;
							_textWriteOnAlphaCurrent = 0;
						}
	
						_meshFilter.sharedMesh.colors = colors;
					}
					
					
				}else{
					_textWriteOnInProgress = false;
					//finish up
					
					MGMeshUtil.setMeshColor(this, _textWriteOnColorBuffer, false, false);
				}
			}
			
			
			if(_showBlinkingCursor)
			{
				// The timer runs at double speed, so the cursor toggles every half second of UI
				// time.
				_blinkingTimer += MGTime.deltaTimeUI*2f; //2 second cycle
				
				if(_blinkingTimer > 1)
				{
					_blinkingCursor.gameObject.SetActive(!_blinkingCursor.gameObject.activeSelf);
					// Subtracting instead of zeroing keeps any overshoot, so the blink rate does
					// not drift with frame time.
					_blinkingTimer--;
				}
			}
			break;
			
			
			case TFType.uguitext:
				
			break;
		}
		
	}
	
	
	#region blinkingCursors
	private bool _showBlinkingCursor			= false;
	//the character we flicker on and off next to the string
	private MGTextField _blinkingCursor = null;
	
	private float _blinkingTimer						= 0;
	
	
	public void SetBlinkingCursor(bool active)
	{
		switch(tfType){
		case TFType.bitmapString:
			_showBlinkingCursor = active;
			if(active)
			{
				if(_blinkingCursor == null)
				{
					_blinkingCursor = MGMenuSystem.instance.createBitmapText("_", MGTextField.hAlign.left, MGTextField.vAlign.center, _currentColor, _currentFontName);
					_blinkingCursor.transform.parent = transform;
					
					if(_currentString == string.Empty)
					{
						PositionBlinkingCursor(Vector3.zero);
					}else
					{
						// Setting an empty string first gets past the equality check in setString.
						// This forces a rebuild that positions the new cursor.
						string sHolder = _currentString;
						setString(string.Empty);
						setString(sHolder);
					}
				}else{
					_blinkingCursor.gameObject.SetActive(true);
				}

				_blinkingTimer = 0;
			}else{
				if(_blinkingCursor != null)
				{
					_blinkingCursor.gameObject.SetActive(false);
				}
			}
			break;
			
		case TFType.uguitext:
			break;
		}
	}
	
	public void PositionBlinkingCursor(Vector3 position)
	{
		switch(tfType){
		case TFType.bitmapString:
			//quick fix for x position at time of string creation
			if(position == Vector3.zero) position.x -= _blinkingCursor.w2;
			
			_blinkingCursor.transform.localPosition = position;
			break;
			
		case TFType.uguitext:
			break;
		}
	}
	#endregion
}


public class MGVerticalPercentageBar : MGBaseObject{

	//PUBLIC PROPERTIES
	
	public GameObject barTop;
	public GameObject barBottom;
	public Color topColor;
	public Color bottomColor;
	
	//PRIVATE
	
	private float _baseHeight;
	private float _baseWidth;
	
	public override void init()
	{
		base.init();
		//store initial scale
		_baseWidth = barBottom.GetComponent<Renderer>().bounds.size.x;
		_baseHeight = barBottom.GetComponent<Renderer>().bounds.size.y;
		
		
	}
	
	
	public override float w{
		get{return _baseWidth;}
	}
	
	
	public override float h{
		get{return _baseHeight;}
	}
	
	public void setTopColor(Color inColor)
	{
	  	MeshFilter m = barTop.GetComponent<MeshFilter>();
	  	if(m)
	 	{
	        // Reading mesh gives this renderer its own mesh instance, so the colour change affects
	        // only this bar.
	        Color[] c = m.mesh.colors;
	        int i;
	        for (i=0; i<c.Length; i=i+1)
				c[i] = inColor;
	        	m.mesh.colors = c;
	  	}
	}
	
	public void setBottomColor(Color inColor)
	{
	  	MeshFilter m = barBottom.GetComponent<MeshFilter>();
	  	if(m)
	 	{
	        Color[] c = m.mesh.colors;
	        int i;
	        for (i=0; i<c.Length; i=i+1)
				c[i] = inColor;
	        	m.mesh.colors = c;
	  	}
	}
	

	public void setPercentage(float p)
	{
		//Set the scale of both the top and bottom bars
		barBottom.transform.localScale = new Vector3(1, p, 1);
		// Bar scale runs from the centre, so each part is shifted to stay against its end. For
		// example, p = 0.25 moves the bottom bar up by 0.375 of the base height and the top bar
		// down by 0.125.
		barBottom.transform.localPosition= new Vector3(0, _baseHeight*0.5f*(1-p), 0);

		barTop.transform.localScale = new Vector3(1, (1-p), 1);
		barTop.transform.localPosition= new Vector3(0, -_baseHeight*0.5f*p, 0);
	}
}

public class modref
{
	public	GameObject		go;
	public	Mesh			m;
}
