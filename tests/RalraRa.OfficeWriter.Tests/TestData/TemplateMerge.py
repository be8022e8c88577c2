# Makes TemplateMerge.doc and TemplateImage.doc: a .docx written here is converted to .doc by LibreOffice Writer
# (soffice --headless --convert-to doc), then two fields LibreOffice cannot write are put in
# place of same-length stand-ins: the number switch of Amount and the NEXT field.
import re, subprocess, sys, zipfile, os
out = sys.argv[1] if len(sys.argv) > 1 else 'TemplateMerge.doc'
def fld(code, res):
    return ('<w:r><w:fldChar w:fldCharType="begin"/></w:r><w:r><w:instrText xml:space="preserve"> %s </w:instrText></w:r>'
            '<w:r><w:fldChar w:fldCharType="separate"/></w:r><w:r><w:t>%s</w:t></w:r><w:r><w:fldChar w:fldCharType="end"/></w:r>') % (code, res)
def p(*parts): return '<w:p>' + ''.join(parts) + '</w:p>'
def t(s): return '<w:r><w:t xml:space="preserve">%s</w:t></w:r>' % s
body = (p(t('Dear '), fld('MERGEFIELD Name', '&#171;Name&#187;'), t(', total '), fld('MERGEFIELD AmountXXXXXXXX', '&#171;Amount&#187;'), t('.'))
  + p('<w:bookmarkStart w:id="0" w:name="Orders"/>', t('Item '), fld('MERGEFIELD Orders.Item', '&#171;Item&#187;'), t(' and '),
      fld('MERGEFIELD NEXTFIELD', ''), fld('MERGEFIELD Orders.Item', '&#171;Item&#187;'))
  + p('<w:bookmarkEnd w:id="0"/>', t('From '), fld('MERGEFIELD Shop.Name', '&#171;Shop&#187;')))
W = 'http://schemas.openxmlformats.org/wordprocessingml/2006/main'
doc = '<?xml version="1.0" encoding="UTF-8" standalone="yes"?><w:document xmlns:w="%s"><w:body>%s</w:body></w:document>' % (W, body)
ct = ('<?xml version="1.0" encoding="UTF-8"?><Types xmlns="http://schemas.openxmlformats.org/package/2006/content-types">'
      '<Default Extension="rels" ContentType="application/vnd.openxmlformats-package.relationships+xml"/><Default Extension="xml" ContentType="application/xml"/>'
      '<Override PartName="/word/document.xml" ContentType="application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml"/></Types>')
rels = ('<?xml version="1.0" encoding="UTF-8"?><Relationships xmlns="http://schemas.openxmlformats.org/package/2006/relationships">'
        '<Relationship Id="rId1" Type="http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument" Target="word/document.xml"/></Relationships>')
with zipfile.ZipFile('tm.docx', 'w') as z:
    z.writestr('[Content_Types].xml', ct); z.writestr('_rels/.rels', rels); z.writestr('word/document.xml', doc)
subprocess.run(['soffice', '--headless', '--convert-to', 'doc', 'tm.docx'], check=True, capture_output=True)
d = open('tm.doc', 'rb').read()
def swap(d, old, new):
    for enc in ('utf-16le', 'cp1252'):
        a, b = old.encode(enc), new.encode(enc)
        if a in d:
            assert d.count(a) == 1 and len(a) == len(b)
            return d.replace(a, b)
    raise SystemExit('not found: ' + old)
d = swap(d, 'AmountXXXXXXXX', 'Amount \\# 0.00')
d = swap(d, 'MERGEFIELD NEXTFIELD', 'NEXT' + ' ' * 16)
# field descriptors: begin 0x13 with type 0x3B (MERGEFIELD); the 4th field is the NEXT field (type 41)
m = re.search(rb'(\x13\x3b)([\x14][\x00-\xff][\x15][\x00-\xff]\x13\x3b){3}', d)
assert m, 'field table not found'
pos = m.end() - 1
assert d[pos - 1:pos + 1] == b'\x13\x3b'
d = d[:pos] + b'\x29' + d[pos + 1:]
open(out, 'wb').write(d)
os.remove('tm.docx'); os.remove('tm.doc')

# TemplateImage.doc: "Pic: «Logo(image)» end"; the field's image modifier asks for a picture.
body = p(t('Pic: '), fld('MERGEFIELD Logo(image)', '&#171;Logo&#187;'), t(' end'))
doc = '<?xml version="1.0" encoding="UTF-8" standalone="yes"?><w:document xmlns:w="%s"><w:body>%s</w:body></w:document>' % (W, body)
with zipfile.ZipFile('ti.docx', 'w') as z:
    z.writestr('[Content_Types].xml', ct); z.writestr('_rels/.rels', rels); z.writestr('word/document.xml', doc)
subprocess.run(['soffice', '--headless', '--convert-to', 'doc', 'ti.docx'], check=True, capture_output=True)
os.replace('ti.doc', os.path.join(os.path.dirname(out) or '.', 'TemplateImage.doc')); os.remove('ti.docx')
