#!/usr/bin/env python3
"""Writes the sample .ddoc files of tests/data (python3 with the cryptography package).

DataFiles are written as DigiDoc writes them: base64 in lines of 64, each ending in a newline.
A signature's SignedInfo is written in canonical (C14N) form, so its SHA-1 is taken over the bytes
as written; self-signed test certificates stand in for ID-card ones.
"""
import base64, datetime, hashlib
from cryptography import x509
from cryptography.x509.oid import NameOID
from cryptography.hazmat.primitives import hashes, serialization
from cryptography.hazmat.primitives.asymmetric import rsa, padding

DDOC = "http://www.sk.ee/DigiDoc/v1.3.0#"
DSIG = "http://www.w3.org/2000/09/xmldsig#"

def b64lines(data):
    text = base64.b64encode(data).decode()
    return "".join(text[i:i + 64] + "\n" for i in range(0, len(text), 64))

def datafile(id, name, mime, data):
    body = b64lines(data)
    attrs = 'ContentType="EMBEDDED_BASE64" Filename="%s" Id="%s" MimeType="%s" Size="%d"' % (name, id, mime, len(data))
    canonical = '<DataFile xmlns="%s" %s>%s</DataFile>' % (DDOC, attrs, body)
    digest = base64.b64encode(hashlib.sha1(canonical.encode()).digest()).decode()
    return '<DataFile %s xmlns="%s">%s</DataFile>\n' % (attrs, DDOC, body), digest

def certificate(cn):
    key = rsa.generate_private_key(public_exponent=65537, key_size=2048)
    name = x509.Name([x509.NameAttribute(NameOID.COUNTRY_NAME, "EE"), x509.NameAttribute(NameOID.COMMON_NAME, cn)])
    now = datetime.datetime(2024, 1, 1)
    cert = (x509.CertificateBuilder().subject_name(name).issuer_name(name).public_key(key.public_key())
            .serial_number(x509.random_serial_number()).not_valid_before(now)
            .not_valid_after(now + datetime.timedelta(days=3650)).sign(key, hashes.SHA256()))
    return key, base64.b64encode(cert.public_bytes(serialization.Encoding.DER)).decode()

def signature(id, digests, cn, time, role=None):
    key, cert = certificate(cn)
    refs = "".join('<Reference URI="#%s">\n<DigestMethod Algorithm="%ssha1"></DigestMethod>\n'
                   '<DigestValue>%s</DigestValue>\n</Reference>\n' % (df, DSIG, d) for df, d in digests)
    signed_info = ('<SignedInfo xmlns="%s">\n'
                   '<CanonicalizationMethod Algorithm="http://www.w3.org/TR/2001/REC-xml-c14n-20010315"></CanonicalizationMethod>\n'
                   '<SignatureMethod Algorithm="%srsa-sha1"></SignatureMethod>\n%s</SignedInfo>' % (DSIG, DSIG, refs))
    value = base64.b64encode(key.sign(signed_info.encode(), padding.PKCS1v15(), hashes.SHA1())).decode()
    roles = "<SignerRole><ClaimedRoles><ClaimedRole>%s</ClaimedRole></ClaimedRoles></SignerRole>" % role if role else ""
    return ('<Signature Id="%s" xmlns="%s">\n%s\n<SignatureValue Id="%s-SIG">%s</SignatureValue>\n'
            '<KeyInfo>\n<X509Data><X509Certificate>%s</X509Certificate></X509Data>\n</KeyInfo>\n'
            '<Object><QualifyingProperties Target="#%s"><SignedProperties Id="%s-SignedProperties">'
            '<SignedSignatureProperties><SigningTime>%s</SigningTime>%s</SignedSignatureProperties>'
            '</SignedProperties></QualifyingProperties></Object>\n</Signature>\n'
            % (id, DSIG, signed_info, id, value, cert, id, id, time, roles))

def write(path, parts):
    with open(path, "w", newline="\n") as f:
        f.write('<?xml version="1.0" encoding="UTF-8"?>\n<SignedDoc format="DIGIDOC-XML" version="1.3" xmlns="%s">\n%s</SignedDoc>\n' % (DDOC, "".join(parts)))

text = b"Leping nr 17: the parties agree on the delivery of the goods described below, by 1 June.\n"
df, digest = datafile("D0", "leping.txt", "text/plain", text)
sigs = [signature("S0", [("D0", digest)], "Mari Tamm", "2024-03-01T10:15:00Z"),
        signature("S1", [("D0", digest)], "Jaan Kask", "2024-05-20T14:30:00Z", "Director")]
write("signed.ddoc", [df] + sigs)
changed, _ = datafile("D0", "leping.txt", "text/plain", text.replace(b"1 June", b"1 July"))
write("changed.ddoc", [changed] + sigs)
write("unsigned.ddoc", [datafile("D0", "notes.txt", "text/plain", b"Two files, no signature.\n")[0],
                        datafile("D1", "data.bin", "application/octet-stream", bytes(range(200)))[0]])
